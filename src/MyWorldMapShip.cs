/*
 * Controls the player's own ship on the world map. It loads a fixed ship prefab and keeps two
 * things under the ship: a ring showing attack range and a halo that can be toggled on. Routes
 * come from the A* finder, and the ship either sends them to the server or plays them locally.
 * ShowPath must run first, because it fills Path and CurrentPathMoveTime, which DoMove,
 * DoMove_Client and MoveEnd_Client read. A move for the ship whose object id matches the map
 * handler's own id starts a sound, and StopMove later stops that sound by its kept id.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;


public class MyWorldMapShip : WorldMapShip
{
    public MyWorldMapShip()
    {
        UnitType = WorldMapUnitType.myship;
    }

    private GameObject _CanMoveEffect;
    /// <summary>
    /// Id returned by the sound manager for the movement sound; StopMove only stops it while it is
    /// above zero.
    /// </summary>
    private int _soundID;
    private SectorRender _attackDis_Sector;

    public bool ShowMoveEffect
    {
        set
        {
            _CanMoveEffect.SetActive(value);
        }
    }

    public bool ShowAttackDisSector
    {
        get
        {
            return _attackDis_Sector.IsShow();
        }
        set
        {
            _attackDis_Sector.Show(value);
        }
    }

    private void LoadMoveEffect()
    {
        if (_CanMoveEffect == null)
        {
            if (_CanMoveEffect == null)
            {
                // Loaded once and kept; it starts hidden until ShowMoveEffect turns it on.
                string prefab = "Prefabs/Effects/WorldMap/World_Map_Eff_Green_Halo.prefab";
                _CanMoveEffect = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, prefab);
                _CanMoveEffect.SetActive(false);
            }
        }
    }

    public override void LoadUnit(object data)
    {
        prefab = "Prefabs/Scene/NewWorldIsland/CV_Illustrious_01.prefab";

        // Captures the ship data held before base.LoadUnit so its attack distance can be compared
        // with the newly loaded one.
        var last_info = _shipData;

        base.LoadUnit(data);
        //刷新攻击范围
        if (_attackDis_Sector != null && (last_info.attack_dis != _shipData.attack_dis))
        {
            // The ring's radius is fixed when it is built, so a changed attack distance drops it
            // here and the block below builds a new one.
            ResourcesManager.UnloadGameObject(_attackDis_Sector.gameObject);
            _attackDis_Sector = null;
        }
        if (_attackDis_Sector == null)
        {
            // Builds the range ring as a full 360-degree sector from radius 0 out to the attack
            // distance, 8 units below the ship.
            var attackDir_Sector = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, string.Empty);
            attackDir_Sector.name = "Range";
            var sectorRender = attackDir_Sector.AddComponent<SectorRender>();
            sectorRender.Material = "Common/Materials/Shared/Circle.mat";
            sectorRender.angleDegree = 360;
            sectorRender.MaxRadius = _shipData.attack_dis;
            sectorRender.MinRadius = 0;
            sectorRender.transform.localPosition = new Vector3(0f, -8f, 0f);
            _attackDis_Sector = sectorRender;
        }

        LoadMoveEffect();
    }

    public override void StopMove()
    {
        if (_soundID > 0)
        {
            SoundManager.Instance.StopEffect(_soundID);
        }
        base.StopMove();
    }

    //保存所有A*路径点的栈转化成保存所有A*路径点的链表
    private List<Vector2> StackToList(Stack<Vector2> s)
    {
        List<Vector2> list = new List<Vector2>();
        while (s.Count != 0)
        {
            list.Add(s.Pop());
        }

        return list;
    }


    //展示A*寻路的算法
    public void ShowPath(Vector2 grid)
    {
        // FindPath returns the route as a stack; popping it in StackToList gives the point order
        // stored in Path.
        Stack<Vector2> stack = AStarPathFinder.Instance.FindPath(GridPos, grid);

        if (stack != null)
        {
            Util.Log(stack.ToString());

            StopMove();
            Path = StackToList(stack);
            var move_speed = MainCharacter.Instance.userInfo.speed;
            if (GuideObject.EnableGuide)
            {
                move_speed *= ConstTable.GuideScene_Move_Speed;
            }
            // Move time is path length over speed, rounded up: a length of 25 at speed 10 gives 3.
            // In guide mode the speed is scaled by the guide constant first.
            CurrentPathMoveTime = (uint)Mathf.CeilToInt(CalcCurrentPathLength() / move_speed);

            IsShowPath = true;
        }
    }

    public virtual void DoMove()
    {
        // A path with fewer than two points has nowhere to go, so the ship returns to Idle.
        // Otherwise every point and the facing are sent as a move request.
        if (Path != null && Path.Count > 1)
        {
            var move_object = new PBMap.move_req();
            for (int i = 0; i < Path.Count; ++i)
            {
                var grid = Path[i];
                move_object.way.Add(SceneUtility.ToVector2(grid));
            }

            move_object.dir = (uint)Dir;

            UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(move_object);
        }
        else
        {
            State = ActionState.Idle;
        }
    }

    protected override void DoMove(PBMap.move_info move_info)
    {
        // The move sound and path display only start for the ship whose object id equals the map
        // handler's own id.
        if (_shipData.@base.objectId == UnityAllSceneSingleton<GameManager>.Instance.MapHandler.self_ThisID)
        {
            _soundID = UnityAllSceneSingleton<SoundManager>.Instance.PlayEffect(38);
            IsShowPath = true;
        }
        base.DoMove(move_info);
    }

    public void DoMove_Client()
    {
        DoMove_Client(GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime);
    }

    public void DoMove_Client(uint time)
    {
        var move_object = new PBMap.move_info();
        // The locally built move always scales speed by the guide factor, whatever
        // GuideObject.EnableGuide says.
        move_object.speed = MainCharacter.Instance.userInfo.speed * ConstTable.GuideScene_Move_Speed;
        move_object.tick = time;
        for (int i = 0; i < Path.Count; ++i)
        {
            var grid = Path[i];
            move_object.way.Add(SceneUtility.ToVector2(grid));
        }

        // The move info is stored in ShipData before DoMove runs it; the scene's RemoveMyShipEdit
        // is called afterwards.
        ShipData.info = move_object;
        DoMove(move_object);

        Scene.RemoveMyShipEdit();
    }

    public void PauseMove_Client()
    {
        transform.DOPause();
    }

    public void MoveEnd_Client()
    {
        // Snaps the grid position to the last path point before stopping, so Path must still hold
        // at least one point here.
        UpdateGridPos(Path[Path.Count - 1]);
        StopMove();

        OnMoveFinish(true);
    }

    public bool IsInMyAttackDis(WorldMapUnit unit)
    {
        // Straight-line world distance from the ship to the centre of the unit's grid cell; a
        // distance equal to the attack distance counts as in range.
        if (Vector3.Distance(MapData.WorldGrid_To_WorldPositionCenter(unit.GridPos), transform.position) <= ShipData.attack_dis)
        {
            return true;
        }
        return false;
    }
}
