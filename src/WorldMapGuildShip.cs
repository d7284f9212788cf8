/*
 * Shows a guild ship on the world map by converting its guild ship record into the player ship
 * record that the base ship loader takes. Position, movement, guild and airship ids are copied
 * over. The level and display name come from tables, and the attack distance comes from the guild
 * ship's buff radius. Moves are sent to the server as a guild ship move request, the route is
 * drawn only for the owner, and timed states from the server's info reply are applied through
 * UpdateState.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldMapGuildShip : MyWorldMapShip
{
    public WorldMapGuildShip()
    {
        this.UnitType = WorldMapUnitType.guildship;
    }

    private uint _levelupid;
    public uint LevelupID
    {
        get { return this._levelupid; }
        set { this._levelupid = value; }
    }

    private PBGuildShip.guideship_info_ack _guildshipinfo;
    public PBGuildShip.guideship_info_ack GuildShipInfo
    {
        get { return _guildshipinfo; }
        set { _guildshipinfo = value; }
    }

    private string _ownerName;
    public string OwnerName
    {
        get { return this._ownerName; }
    }
    private PBMap.object_guildship _guildShipData;
    public PBMap.object_guildship GuildShipData
    {
        get { return _guildShipData; }
    }
    private guild.guildship_item _baseData;
    public guild.guildship_item BaseData
    {
        get { return _baseData; }
    }

    public override void LoadUnit(object data)
    {
        PBMap.object_guildship guilShip = data as PBMap.object_guildship;
        this._levelupid = guilShip.airshipId;
        this._ownerName = guilShip.ownerName;
        _guildShipData = guilShip;

        // Reuses the current ship record when present, filling its fields in place.
        PBMap.object_player player = _shipData;
        if (player == null)
        {
            player = new PBMap.object_player();
            player.@base = new PBMap.object_base();
        }
        player.@base.objectId = guilShip.@base.objectId;
        player.@base.pos = guilShip.@base.pos;
        player.@base.type = guilShip.@base.type;
        player.info = guilShip.info;
        player.dir = guilShip.dir;
        player.guildId = guilShip.guildId;
        player.guildName = guilShip.guildName;
        player.groupId = guilShip.groupId;
        player.airshipId = guilShip.airshipId;
        // The airship id is a level-up id. The level is derived from it, and its base id selects
        // the ship row whose name is shown as the user name.
        player.level = DataManager.LevelID2Level(guilShip.airshipId);


        battleship.ship_base_item itemShip = DataManager.battleship_ship_base[DataManager.LevelID2BaseID(guilShip.airshipId)];
        player.userName = itemShip.name;
        _baseData = DataManager.guild_shipitems[itemShip.guild_ship_id];
        player.attack_dis = (float)_baseData.buff_radius;

        base.LoadUnit(player);

        ShowAttackDisSector = false;
    }

    /// <summary>
    /// 执行移动
    /// </summary>
    public override void DoMove()
    {
        // A move needs at least two path points. Otherwise the ship just goes idle and nothing is
        // sent.
        if (Path != null && Path.Count > 1)
        {
            PBMap.move_guildship_req cmd = new PBMap.move_guildship_req();
            for (int i = 0; i < Path.Count; i++)
            {
                cmd.way.Add(SceneUtility.ToVector2(Path[i]));
            }
            cmd.dir = (uint)Dir;
            cmd.objectId = ThisID;
            GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(cmd);
        }
        else
            this.State = ActionState.Idle;
    }

    protected override void DoMove(PBMap.move_info move_info)
    {
        // The route is shown only when the ship is in the viewer's guild and the viewer's user
        // name equals the owner name.
        if (GalvaTra.Singleton<MainCharacter>.Instance.IsMyGuild(_shipData.guildId) && GalvaTra.Singleton<MainCharacter>.Instance.userInfo.userName == _ownerName)
        {
            this.IsShowPath = true;
        }
        else
        {
            this.IsShowPath = false;
        }
        base.DoMove(move_info);
    }

    public void UpdateGuildShipAckInfo(PBGuildShip.guideship_info_ack ack)
    {
        if(ack != null)
        {
            if(_MySelfStates == null)
            {
                _MySelfStates = new List<uint>();
            }
            // The list is cleared on each reply, so only states from the latest reply remain.
            _MySelfStates.Clear();
            _guildshipinfo = ack;
            uint now = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.SystemTime;
            // A state is applied only while its end tick is in the future. The guild state value
            // is shifted by 200, and each applied state is also recorded in _MySelfStates with the
            // world map offset added.
            if (ack.gTick > now)
            {
                uint state = (uint)ack.gstate + 200;
                UpdateState(state, ack.gTick);
                _MySelfStates.Add(state + ConstTable.WorldMapStateIDOffset);
            }

            if (ack.myFtick > now)
            {
                uint state = ConstTable.GuildShipStateMyBattle; 
                UpdateState(state, ack.myFtick);
                _MySelfStates.Add(state + ConstTable.WorldMapStateIDOffset);
            }
        }
    }
}
