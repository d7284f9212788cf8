/*
 * Handles world-map, port and fight messages. Each registered callback deserializes its packet,
 * updates the current WorldMapScene if one is active, and keeps the latest server data in public
 * fields for other code to read. update_vision replaces the cached object lists wholesale, and the
 * move-end and move-cancel handlers later patch single entries in those lists through EndMoveShip
 * and EndMoveGuildShip. Port lookups and port fight results are converted into the ordinary
 * lookup_ack and fight_end_ack shapes, so both paths share attack_info, fight and FightEndAck.
 */
using System.Collections.Generic;
using UnityEngine;
using PBMap;
using PBCommon;
using GalvaTra;
using PBFight;
using PBPort;

public class MapCommonHandler : CommandHandlerBase
{
    /// <summary>
    /// Object id of the player's own ship, taken from enter_ack; a failed move_ack stops the ship
    /// with this id.
    /// </summary>
    public uint self_ThisID;
    /// <summary>
    /// These lists come from the last update_vision packet and are replaced each time. EndMoveShip
    /// and EndMoveGuildShip edit entries in place, so they expect a vision update to have arrived
    /// first.
    /// </summary>
    public List<PBMap.object_player> ship_infos;

    public List<PBMap.object_resource> res_infos;

    public List<PBMap.object_island> island_infos;

    public List<PBMap.object_port> port_infos;

    public List<PBMap.object_guildship> guildship_infos;

    /// <summary>
    /// Last successful lookup target, filled by both map lookups and port lookups.
    /// </summary>
    public PBMap.lookup_ack attack_info;

    /// <summary>
    /// Last successful fight_ack; a port fight reuses it with fightId 0.
    /// </summary>
    public PBFight.fight_ack fight;

    /// <summary>
    /// Result of the most recent successful fight end, set before the attack scene is asked to show
    /// it.
    /// </summary>
    public PBFight.message_result fightResult;

    public PBMap.island_info_ack island_info;


    public MapCommonHandler()
    {
    }

    protected override void RegisterMessage()
    {
        Register("PBMap.enter_ack", PBMap_enter_ack);
        Register("PBMap.update_vision", PBMap_update_vision);
        Register("PBMap.lookup_ack", PBMap_lookup_ack);
        Register("PBPort.port_lookup_ack", PBPort_port_lookup_ack);
        Register("PBMap.move_ack", PBMap_move_ack);
        Register("PBMap.move_notify", PBMap_move_notify);
        Register("PBMap.move_cancel_notify", PBMap_move_cancel_notify);
        Register("PBMap.move_end_notify", PBMap_move_end_notify);
        Register("PBMap.state_notify", PBMap_state_notify);
        Register("PBMap.block_notify", PBMap_block_notify);
        Register("PBMap.object_island", PBMap_object_island);
        Register("PBFight.fight_ack", PBFight_fight_ack);
        Register("PBFight.fight_end_ack", PBFight_fight_end_ack);
        Register("PBMap.update_my_factory", PBMap_update_my_factory);
        Register("PBPort.port_info_ack", PBPort_port_info_ack);
        Register("PBFight.port_fight_ack", PBFight_port_fight_ack);
        Register("PBFight.port_fight_end_ack", PBFight_port_fight_end_ack);
        Register("PBMap.island_info_ack", PBMap_island_info_ack);
        Register("PBMap.move_gs_end_notify", PBMap_move_gs_end_notify);
        Register("PBMap.move_gs_cancel_notify", PBMap_move_gs_cancel_notify);
        Register("PBMap.emptygrid_ack", PBMap_emptygrid_ack);
    }

    /// <summary>
    /// Finds the first player entry with the id, moves it to the final position and empties its
    /// waypoint list. Ids not in the list are ignored.
    /// </summary>
    void EndMoveShip(uint shipid, PBCommon.vector2 pos)
    {
        for (int i = 0; i < ship_infos.Count; i++)
        {
            PBMap.object_player info = ship_infos[i];
            if (info.@base.objectId == shipid)
            {
                info.@base.pos = pos;
                info.info.way.Clear();
                break;
            }
        }
    }

    /// <summary>
    /// Same as EndMoveShip, but searches guildship_infos.
    /// </summary>
    void EndMoveGuildShip(uint shipid, PBCommon.vector2 pos)
    {
        for (int i = 0; i < guildship_infos.Count; i++)
        {
            PBMap.object_guildship info = guildship_infos[i];
            if (info.@base.objectId == shipid)
            {
                info.@base.pos = pos;
                info.info.way.Clear();
                break;
            }
        }
    }

    void PBMap_enter_ack(NetworkPacket pack)
    {
        PBMap.enter_ack cmd = pack.UnSerialize<PBMap.enter_ack>();
        if (cmd != null &&
            cmd.ret == PBRetCode.ret_code.ok)
        {
            // Factories are loaded and the own id stored only when a world map scene is current;
            // IsEnterMap marks the entry as completed.
            WorldMapScene currentWorldMapScene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (currentWorldMapScene != null)
            {
                currentWorldMapScene.LoadFactorys(cmd.factorys);

                self_ThisID = cmd.objectId;
                currentWorldMapScene.IsEnterMap = true;
            }
        }
    }

    void PBMap_update_vision(NetworkPacket pack)
    {
        PBMap.update_vision cmd = pack.UnSerialize<PBMap.update_vision>();
        if (cmd != null)
        {
            // The caches are replaced before the scene check, so they update even when no world
            // map scene is active.
            ship_infos = cmd.players;
            res_infos = cmd.ress;
			island_infos = cmd.islands;
            port_infos = cmd.ports;
            guildship_infos = cmd.guildships;

            WorldMapScene currentWorldMapScene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (currentWorldMapScene != null)
            {
                currentWorldMapScene.LoadShips(ship_infos);
                currentWorldMapScene.LoadRess(res_infos);
                currentWorldMapScene.LoadIslands(island_infos);
                currentWorldMapScene.LoadPorts(port_infos);

                // Dynamic blocks are passed straight to the scene and are not cached.
                currentWorldMapScene.LoadDynamicBlocks(cmd.blks);

                currentWorldMapScene.LoadGuildShips(cmd.guildships);
            }
        }
    }

    void PBMap_lookup_ack(NetworkPacket pack)
    {
        PBMap.lookup_ack cmd = pack.UnSerialize<PBMap.lookup_ack>();
        if (cmd != null && cmd.ret == PBRetCode.ret_code.ok)
        {
            attack_info = cmd;
            // For guild ship targets, every ship of the target gets fmt set to true; other object
            // types keep the flags as sent.
            if (attack_info.target != null && attack_info.objType == PBMap.object_type.ot_guildship)
            {
                for (int i = 0; i < attack_info.target.oships.Count; i++)
                {
                    attack_info.target.oships[i].fmt = true;
                }
            }
        }
    }

    void PBPort_port_lookup_ack(NetworkPacket pack)
    {
        PBPort.port_lookup_ack cmd = pack.UnSerialize<PBPort.port_lookup_ack>();
        if (cmd != null && cmd.ret == PBRetCode.ret_code.ok)
        {
            // The port lookup is repackaged as a lookup_ack with objType ot_port and the team id
            // as icon, so readers of attack_info handle one shape. Every ship of a port target
            // gets fmt set to true.
            PBMap.lookup_ack tempLookUpAck = new PBMap.lookup_ack();
            tempLookUpAck.target = cmd.target;
            tempLookUpAck.cfgId = cmd.cfgId;
            tempLookUpAck.objType = PBMap.object_type.ot_port;
            tempLookUpAck.objIcon = cmd.teamId;
            tempLookUpAck.objectId = cmd.objectId;
            tempLookUpAck.cost = cmd.cost;
            attack_info = tempLookUpAck;
            if (attack_info.target != null)
            {
                for (int i = 0; i < attack_info.target.oships.Count; i++)
                {
                    attack_info.target.oships[i].fmt = true;
                }
            }
        }
    }


    void PBMap_move_ack(NetworkPacket pack)
    {
        PBMap.move_ack cmd = pack.UnSerialize<PBMap.move_ack>();
        // Only a failed move is acted on: the player's own ship, found by self_ThisID, is stopped,
        // and success needs no action here.
        if (cmd.ret != PBRetCode.ret_code.ok)
        {
            //没有移动成功
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                WorldMapShip mainship = scene.GetWorldMapShip(self_ThisID);
                if (mainship != null)
                {
                    mainship.StopMove();
                }
            }
        }
    }

    void PBMap_move_notify(NetworkPacket pack)
    {
        PBMap.move_notify cmd = pack.UnSerialize<PBMap.move_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // The same object id is looked up both as a ship and as a guild ship. Each one
                // found gets the new move info and restarts its movement.
                WorldMapShip ship = scene.GetWorldMapShip(cmd.objectId);
                if (ship != null)
                {
                    ship.ShipData.info = cmd.info;
                    ship.ReMove(cmd.info);
                }
                WorldMapGuildShip gs = scene.GetWorldMapGuildShip(cmd.objectId);
                if (gs != null)
                {
                    gs.ShipData.info = cmd.info;
                    gs.ReMove(cmd.info);
                }
            }
        }
    }

    void PBMap_move_cancel_notify(NetworkPacket pack)
    {
        PBMap.move_cancel_notify cmd = pack.UnSerialize<PBMap.move_cancel_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // A known ship gets its cached position updated, stops, and snaps to the reported
                // grid cell. An unknown one is created from the packet data, and the dynamic block
                // at its cell is removed.
                WorldMapShip worldmapship = scene.GetWorldMapShip(cmd.player.@base.objectId);
                if (worldmapship)
                {
                    // 退出aoi;
                    EndMoveShip(worldmapship.ThisID, cmd.player.@base.pos);
                    worldmapship.StopMove();
                    worldmapship.UpdateGridPos(cmd.player.@base.pos.ToVector2());
                }
                else
                {
                    // 进入aoi
                    worldmapship = scene.LoadShip(cmd.player);
                    if (worldmapship)
                    {
                        scene.RemoveDynamicBlock(worldmapship.GridPos);
                    }
                }
            }
        }
    }

    void PBMap_move_end_notify(NetworkPacket pack)
    {
        PBMap.move_end_notify cmd = pack.UnSerialize<PBMap.move_end_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // Unlike a cancel, a known ship finishes its move instead of stopping, and its
                // grid position is not set here.
                WorldMapShip worldmapship = scene.GetWorldMapShip(cmd.player.@base.objectId);
                if (worldmapship)
                {
                    // 退出aoi;
                    EndMoveShip(worldmapship.ThisID, cmd.player.@base.pos);
                    worldmapship.FinishMove();

                }
                else
                {
                    // 进入aoi
                    worldmapship = scene.LoadShip(cmd.player);
                    if (worldmapship)
                    {
                        scene.RemoveDynamicBlock(worldmapship.GridPos);
                    }

                }
            }
        }
    }

    void PBMap_state_notify(NetworkPacket pack)
    {
        PBMap.state_notify cmd = pack.UnSerialize<PBMap.state_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // State changes use the general unit lookup rather than a ship lookup; unknown ids
                // are ignored.
                WorldMapUnit worldmapship = scene.GetWorldMapUnit(cmd.objectId);
                if (worldmapship != null)
                {
                    worldmapship.UpdateState(cmd.stats);
                }
            }
        }
    }

    void PBMap_block_notify(NetworkPacket pack)
    {
        PBMap.block_notify cmd = pack.UnSerialize<PBMap.block_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // blocking true adds a block at the position and passes isEndPos along; false
                // removes the block at that position.
                if (cmd.blocking)
                {
                    // 创造路障
                    scene.LoadDynamicBlock(cmd.blks.pos.ToVector2(), cmd.blks.isEndPos);
                }
                else
                {
                    // 去掉路障
                    scene.RemoveDynamicBlock(cmd.blks.pos.ToVector2());
                }

            }
        }
    }

    void PBMap_object_island(NetworkPacket pack)
    {
        PBMap.object_island cmd = pack.UnSerialize<PBMap.object_island>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // The island is removed by id and then added again, so an update replaces any
                // existing island object.
                scene.RemoveWorldMapIsLand(cmd.@base.objectId);
                scene.AddWorldMapIsland<WorldMapIsLand>(cmd);
            }
        }
    }

    void PBFight_fight_ack(NetworkPacket pack)
    {
        PBFight.fight_ack cmd = pack.UnSerialize<PBFight.fight_ack>();
        // Only successful fight acks are kept; a failure leaves the previous fight value in place.
        if (cmd != null && cmd.ret == PBRetCode.ret_code.ok)
        {
            fight = cmd;
        }
    }

    void FightEndAck(PBFight.fight_end_ack cmd)
    {
        if (cmd != null && cmd.ret == PBRetCode.ret_code.ok)
        {
            // 更新本地飞机数量
            List<PBFight.message_loss_plane> list = cmd.result.attacker_loss.planes;
            for (int i = 0; i < list.Count; i++)
            {
                PBFight.message_loss_plane loss = list[i];
                PBCommon.hangar_info info = MainCharacter.Instance.GetHangarInfoByPlaneID(loss.planeid);
                if (info != null)
                {
                    info.num = (uint)Mathf.Max(0, (int)(info.num - loss.num));
                }
            }

            // The result is stored before the attack scene is told to show it, so the scene can
            // read fightResult.
            fightResult = cmd.result;

            AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
            if (scene)
            {
                scene.ShowFightResult();
            }
        }
    }

    void PBFight_fight_end_ack(NetworkPacket pack)
    {
        PBFight.fight_end_ack cmd = pack.UnSerialize<PBFight.fight_end_ack>();

        FightEndAck(cmd);
    }

    void PBMap_update_my_factory(NetworkPacket pack)
    {
        PBMap.update_my_factory cmd = pack.UnSerialize<PBMap.update_my_factory>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                scene.LoadFactorys(cmd.factorys);
            }
        }
    }

    void PBPort_port_info_ack(NetworkPacket pack)
    {
        PBPort.port_info_ack cmd = pack.UnSerialize<PBPort.port_info_ack>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                WorldMapPort worldmapPort = scene.GetWorldMapPort(cmd.objectId);
                if (worldmapPort != null)
                {
                    worldmapPort.UpdatePortAckInfo(cmd);
                }
            }
        }
    }

    void PBFight_port_fight_ack(NetworkPacket pack)
    {
        PBFight.port_fight_ack cmd = pack.UnSerialize<PBFight.port_fight_ack>();
        if (cmd != null && cmd.ret == PBRetCode.ret_code.ok)
        {
            // A port fight has no fight_ack of its own, so one is created if needed and its
            // fightId set to 0.
            if (fight == null)
                fight = new PBFight.fight_ack();

            fight.fightId = 0;
        }
    }

    void PBFight_port_fight_end_ack(NetworkPacket pack)
    {
        PBFight.port_fight_end_ack cmd = pack.UnSerialize<PBFight.port_fight_end_ack>();

        if (cmd != null)
        {
            // Port fight results are copied into a fight_end_ack to reuse the same loss and
            // display handling.
            PBFight.fight_end_ack fightendack = new PBFight.fight_end_ack();
            fightendack.ret = cmd.ret;
            fightendack.result = cmd.result;
            FightEndAck(fightendack);
        }
    }

    void PBMap_island_info_ack(NetworkPacket pack)
    {
        PBMap.island_info_ack cmd = pack.UnSerialize<PBMap.island_info_ack>();
        if (cmd != null)
        {
            // Kept for other code to read; nothing else is updated here.
            island_info = cmd;
        }
    }

    void PBMap_move_gs_end_notify(NetworkPacket pack)
    {
        PBMap.move_gs_cancel_notify cmd = pack.UnSerialize<PBMap.move_gs_cancel_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // Guild ship counterpart of the move end handler: a known guild ship has its
                // cached entry patched and finishes its move, and an unknown one is loaded and its
                // block cleared.
                WorldMapGuildShip worldmapgs = scene.GetWorldMapGuildShip(cmd.player.@base.objectId);
                if (worldmapgs)
                {
                    // 退出aoi;
                    EndMoveGuildShip(worldmapgs.ThisID, cmd.player.@base.pos);
                    worldmapgs.FinishMove();

                }
                else
                {
                    // 进入aoi
                    worldmapgs = scene.LoadGuildShip(cmd.player);
                    if (worldmapgs)
                    {
                        scene.RemoveDynamicBlock(worldmapgs.GridPos);
                    }

                }
            }
        }
    }

    void PBMap_move_gs_cancel_notify(NetworkPacket pack)
    {
        PBMap.move_gs_end_notify cmd = pack.UnSerialize<PBMap.move_gs_end_notify>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
                // Guild ship counterpart of the move cancel handler: a known guild ship stops and
                // snaps to the reported cell, and an unknown one is loaded and its block cleared.
                WorldMapGuildShip worldmapgs = scene.GetWorldMapGuildShip(cmd.player.@base.objectId);
                if (worldmapgs)
                {
                    // 退出aoi;
                    EndMoveGuildShip(worldmapgs.ThisID, cmd.player.@base.pos);
                    worldmapgs.StopMove();
                    worldmapgs.UpdateGridPos(cmd.player.@base.pos.ToVector2());
                }
                else
                {
                    // 进入aoi
                    worldmapgs = scene.LoadGuildShip(cmd.player);
                    if (worldmapgs)
                    {
                        scene.RemoveDynamicBlock(worldmapgs.GridPos);
                    }
                }
            }
        }
    }

    void PBMap_emptygrid_ack(NetworkPacket pack)
    {
        PBMap.emptygrid_ack cmd = pack.UnSerialize<PBMap.emptygrid_ack>();
        if (cmd != null)
        {
            WorldMapScene scene = SceneManager.Instance.CurrentScene as WorldMapScene;
            if (scene != null)
            {
               // Each ship in the packet is loaded into the scene as a guild ship; nothing is
               // added to guildship_infos.
               for(int i=0;i<cmd.ships.Count;i++)
                {
                    scene.LoadGuildShip(cmd.ships[i]);
                }
            }
        }
    }
}
