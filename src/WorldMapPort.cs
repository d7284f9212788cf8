/*
 * Shows a guild port as an island and tracks its timed states. LoadUnit turns the port record into
 * an island record and loads it as an island. It then reads the port table row and sets or clears
 * the fire state from fireTick. UpdatePortAckInfo replaces the other state ids in _MySelfStates
 * from a port info reply while keeping the fire state, and OnStateChange adds a particle scaler to
 * the state's effect.
 */
using UnityEngine;

/// <summary>
/// 港口
/// </summary>
public class WorldMapPort : WorldMapIsLand
{
    public WorldMapPort()
    {
        UnitType = WorldMapUnitType.port;
    }

    private PBMap.object_port _portInfo;
    public PBMap.object_port PortInfo
    {
        get { return _portInfo;}
    }
    private guild.port_item _baseItem;
    public guild.port_item BaseItem
    {
        get { return _baseItem; }
    }
    private PBPort.port_info_ack _portInfoAck = null;
    public PBPort.port_info_ack PortInfoAck { get { return _portInfoAck; } }
    public override void LoadUnit(object data)
    {
        _portInfo = data as PBMap.object_port;
        PBMap.object_island port = IslandData;
        if (port == null)
        {
            port = new PBMap.object_island();
            port.@base = new PBMap.object_base();
        }
        // Shares the port's base object with the island record rather than copying its fields.
        port.@base = _portInfo.@base;
        port.islandId = _portInfo.portId;
        uint now = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
        base.LoadUnit(port);
        // Needs BaseData, which the island loader sets only when its slot and table lookups
        // succeed.
        _baseItem = DataManager.guild_portitems[BaseData.port_id];
        // The list stores the fire state plus the world map offset, while UpdateState gets the raw
        // fire state id.
        uint state = ConstTable.WorldMapStateIDOffset + ConstTable.PortStateFire;
        if (_portInfo.fireTick > now)
        {
            UpdateState(ConstTable.PortStateFire, _portInfo.fireTick);
            this.AddState(state, true);
        }
        else
        {
            // When the fire has ended, its ring is cleared if it is set, and the id is removed
            // from the list.
            if(Ring.is_set(state))
            {
                Ring.Clear(state);
            }
            this.AddState(state, false);
        }

        AddOverheadInfo();
    }

    public void UpdatePortAckInfo(PBPort.port_info_ack cmd)
    {
        if (cmd != null)
        {
            ClearMySelfStates();
            this._portInfoAck = cmd;
            uint now = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
            if (cmd.sTick > now)
            {
                // Server state ids are shifted by 100 here, so sState 3 becomes 103.
                uint state = cmd.sState + 100;
                UpdateState(state, cmd.sTick);
                this.AddState(state + ConstTable.WorldMapStateIDOffset);
            }

            if (cmd.myFtick > now)
            {
                uint state = ConstTable.PortStateMyBattle; 
                UpdateState(state, cmd.myFtick);
                this.AddState(state + ConstTable.WorldMapStateIDOffset);
            }
        }
    }

    private void ClearMySelfStates()
    {
        //保留火焰
        uint id_firestate = ConstTable.WorldMapStateIDOffset + ConstTable.PortStateFire;
        bool bRetainFireState = false;
        // The fire state is set by LoadUnit, not by the reply, so it is carried over when the
        // reply's states are cleared.
        if (_MySelfStates != null && _MySelfStates.Contains(id_firestate))
            bRetainFireState = true;
        if (_MySelfStates != null)
            _MySelfStates.Clear();
        if (bRetainFireState)
            _MySelfStates.Add(id_firestate);
    }

    private void AddState(uint state, bool bAdd = true)
    {
        if (this._MySelfStates == null)
        {
            this._MySelfStates = new System.Collections.Generic.List<uint>();
        }
        if (bAdd)
        {
            // Adds the id without duplicates. With bAdd false the id is removed instead.
            if (!this._MySelfStates.Contains(state))
            {
                this._MySelfStates.Add(state);
            }
        }
        else
        {
            this._MySelfStates.Remove(state);
        }
            
    }

    protected override void OnStateChange(uint state, uint ring)
    {
        base.OnStateChange(state, ring);
        GameObject effect = Ring.get_ring(ring);
        if(effect != null)
        {
            //优化：将沙漏的lifttimescale平滑到World TimeScale
            ParticleSystem[] components = effect.GetComponentsInChildren<ParticleSystem>();
            if (components != null)
            {
                // Stops at the first particle object that already has a scaler. The objects before
                // it each get a new scaler set to the port scale.
                for (int i = 0; i < components.Length; i++)
                {
                    effect = components[i].gameObject;//因为在SandClockFxPart设置的层级深度
                    ParticleScalerFast pScale = effect.GetComponent<ParticleScalerFast>();
                    if(pScale != null)
                    {
                        break;
                    }
                    else
                    {
                        pScale = effect.AddComponent<ParticleScalerFast>();
                        pScale.Init();
                        pScale.Scale = ConstTable.WorldMapPortParticleScale;
                    }
                }
            }
        }
    }
}
