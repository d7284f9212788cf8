using System;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Kind of a world-map unit; WorldMapScene keys its unit pools by it.
/// </summary>
public enum WorldMapUnitType
{
    unit = 0,
    ship,
    myship,
    guildship,
    island,
    port,
    factory,
    sea_res,
}

/// <summary>
/// Base of the world-map entities. It keeps the unit's grid cell and 8-way facing, asks Lua for the
/// overhead UI (scene Lua "AddOverheadInfo"; Lua sets OverheadInfo and places it by GridPos), and
/// shows the server's timed states as magic rings with id state + WorldMapStateIDOffset that end at
/// the state's end tick (0: no end). States in _MySelfStates come from the unit's own acks and are
/// kept when a server state list replaces the others.
/// </summary>
public class WorldMapUnit : BattleUnit
{
    public WorldMapUnitType UnitType = WorldMapUnitType.unit;
    public WorldMapScene Scene;
    public WorldMapData MapData;
    // Off the map until placed, so the first placement always counts as a move.
    public Vector2 GridPos = new Vector2(-1, -1);
    public UILuaBridge OverheadInfo;
    // Time.time when the unit left the view; 0 while in view.
    public float OutViewTime;

    protected List<uint> _MySelfStates;

    private SpriteAnimation.DIR _dir;
    private bool _hasDir;

    /// <summary>
    /// Facing; turns the model ((uint)Dir * 45 degrees about y) and calls OnChangeDir.
    /// </summary>
    public SpriteAnimation.DIR Dir
    {
        get { return _dir; }
        set
        {
            _dir = value;
            _hasDir = true;
            ApplyDir();
            OnChangeDir();
        }
    }

    private void ApplyDir()
    {
        if (EntityObject != null)
        {
            EntityObject.transform.localEulerAngles = new Vector3(0f, (uint)_dir * 45, 0f);
        }
    }

    /// <summary>
    /// data is the unit's PBMap.object_base; subclasses call this last, once placed and modelled.
    /// </summary>
    public override void LoadUnit(object data)
    {
        PBMap.object_base info = data as PBMap.object_base;
        if (info != null)
        {
            ThisID = info.objectId;
            UpdateState(info.stats);
        }
        if (_hasDir)
        {
            ApplyDir();
        }
        AddOverheadInfo();
        base.LoadUnit(data);
    }

    public void UpdateGridPos(Vector2 grid)
    {
        GridPos = grid;
        if (MapData != null)
        {
            transform.position = MapData.WorldGrid_To_WorldPositionCenter(grid);
        }
    }

    /// <summary>
    /// The 45-degree heading nearest to the way from one point to the other on the XZ plane; the
    /// current Dir when they coincide.
    /// </summary>
    public SpriteAnimation.DIR PostionToDir(Vector3 from, Vector3 to)
    {
        float dx = to.x - from.x;
        float dz = to.z - from.z;
        if (dx == 0f && dz == 0f)
        {
            return _dir;
        }
        int step = (int)Math.Round(Math.Atan2(dx, dz) * 180.0 / Math.PI / 45.0);
        return (SpriteAnimation.DIR)((step + 8) % 8);
    }

    public void AddOverheadInfo()
    {
        if (Scene != null && Scene.GetSceneLuaBridge() != null)
        {
            Scene.GetSceneLuaBridge().Invoke("AddOverheadInfo", this);
        }
    }

    /// <summary>
    /// Takes the server's full state list: states not listed any more end, except the unit's own.
    /// </summary>
    public void UpdateState(List<PBMap.state_info> stats)
    {
        List<uint> listed = new List<uint>();
        if (stats != null)
        {
            for (int i = 0; i < stats.Count; ++i)
            {
                listed.Add((uint)stats[i].state + ConstTable.WorldMapStateIDOffset);
            }
        }
        List<RingContext> rings = new List<RingContext>(Ring.GetAllMagicRings());
        for (int i = 0; i < rings.Count; ++i)
        {
            uint ring = rings[i].RingID;
            if (ring >= ConstTable.WorldMapStateIDOffset && !listed.Contains(ring)
                && (_MySelfStates == null || !_MySelfStates.Contains(ring)))
            {
                Ring.Clear(ring);
            }
        }
        if (stats != null)
        {
            for (int i = 0; i < stats.Count; ++i)
            {
                UpdateState((uint)stats[i].state, stats[i].val_1);
            }
        }
    }

    /// <summary>
    /// Sets a state until tick (0: no end); a tick already past ends it. Calls OnStateChange when
    /// the state is set.
    /// </summary>
    public void UpdateState(uint state, uint tick)
    {
        uint ring = state + ConstTable.WorldMapStateIDOffset;
        if (tick != 0 && tick <= UnityAllSceneSingleton<GameManager>.Instance.SystemTime)
        {
            if (Ring.is_set(ring))
            {
                Ring.Clear(ring);
            }
            return;
        }
        if (Ring.is_set(ring))
        {
            Ring.Update(ring, tick);
        }
        else
        {
            Ring.Set(ring, tick);
        }
        OnStateChange(state, ring);
    }

    public bool hasState(uint state)
    {
        return Ring.is_set(state + ConstTable.WorldMapStateIDOffset);
    }

    /// <summary>
    /// Seconds left of a state; 0 when it is not set or has no end.
    /// </summary>
    public uint GetStateLeftTime(uint state)
    {
        uint ring = state + ConstTable.WorldMapStateIDOffset;
        // Ring.LeftTime would end a state without an end tick, so those are answered here.
        RingContext context = Ring.GetAllMagicRings().Find(r => r.RingID == ring);
        return context == null || context.finishTime == 0 ? 0 : Ring.LeftTime(ring);
    }

    protected virtual void OnStateChange(uint state, uint ring)
    {
    }

    protected virtual void OnChangeDir()
    {
    }

    /// <summary>
    /// Called when the scene drops the unit (before pooling it) and by Unity when it is destroyed:
    /// closes the overhead UI and ends every state.
    /// </summary>
    public virtual void OnDestroy()
    {
        if (OverheadInfo != null)
        {
            OverheadInfo.close();
            OverheadInfo = null;
        }
        Ring.ClearAll();
        if (_MySelfStates != null)
        {
            _MySelfStates.Clear();
        }
        GridPos = new Vector2(-1, -1);
    }
}
