using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Target marker of torpedo planes. The torpedoes run on from the drop point along the lock line
/// (launch point to drop point); the living ships that run crosses are collected nearest first and
/// highlighted.
/// </summary>
public class TorpedoRouteSign : AttackTargetUnit
{
    private List<BattleShip> _attackShips = new List<BattleShip>();

    public List<BattleShip> AttackShips
    {
        get { return _attackShips; }
    }

    public void ShowFMCanAttackShips(Vector3 pos, Vector3 lockLine, AttackDirction dir)
    {
        List<BattleShip> old = new List<BattleShip>(_attackShips);
        _attackShips.Clear();
        BattleScene scene = SceneManager.Instance.CurrentScene as BattleScene;
        Vector3 run = new Vector3(lockLine.x, 0f, lockLine.z);
        if (scene != null && run != Vector3.zero)
        {
            run = run.normalized;
            List<float> distances = new List<float>();
            List<BattleShip> ships = scene.SceneShips;
            for (int i = 0; i < ships.Count; ++i)
            {
                BattleShip ship = ships[i];
                if (ship == null || ship.IsDie)
                {
                    continue;
                }
                // The point of the run closest to the ship centre lies in the ship's rect when the
                // run crosses the ship.
                Vector3 toShip = ship.transform.position - pos;
                toShip.y = 0f;
                float along = Vector3.Dot(toShip, run);
                if (along < 0f || !ship.PointInShipRect(pos + run * along))
                {
                    continue;
                }
                int index = distances.FindIndex(d => d > along);
                if (index < 0)
                {
                    index = distances.Count;
                }
                distances.Insert(index, along);
                _attackShips.Insert(index, ship);
            }
        }
        for (int i = 0; i < _attackShips.Count; ++i)
        {
            _attackShips[i].IsSelected = true;
        }
        for (int i = 0; i < old.Count; ++i)
        {
            if (old[i] != null && !_attackShips.Contains(old[i]))
            {
                old[i].IsSelected = false;
            }
        }
    }

    /// <summary>
    /// Drops the locked ships and their highlight.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < _attackShips.Count; ++i)
        {
            if (_attackShips[i] != null)
            {
                _attackShips[i].IsSelected = false;
            }
        }
        _attackShips.Clear();
    }

    public override void DeleteThis()
    {
        Clear();
        base.DeleteThis();
    }
}
