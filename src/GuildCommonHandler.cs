/*
 * Routes guild-related server replies into shared state. Most ack handlers keep the message on
 * MainCharacter only when ret is rc_ok, and some also refresh guild data. Notify and ship messages
 * go to MainCharacter, or to the current scene when it is the matching scene type.
 */
using UnityEngine;
using GalvaTra;

public class GuildCommonHandler : CommandHandlerBase
{
    protected override void RegisterMessage()
    {
        Register("PBGuild.guild_home_ack", PBGuild_guild_home_ack);
        Register("PBGuild.search_ack", PBGuild_search_ack);
        Register("PBGuild.join_ack", PBGuild_join_ack);
        Register("PBGuild.create_ack", PBGuild_create_ack);
        Register("PBGuild.guild_unjoin_ack", PBGuild_guild_unjoin_ack);
        Register("PBGuild.guild_member_ack", PBGuild_guild_member_ack);
        Register("PBGuild.user_guild_notify", PBGuild_user_guild_notify);
        Register("PBGuild.port_ships_ack", PBGuild_port_ships_ack);
        Register("PBGuildShip.guideship_info_ack", PBGuildShip_guideship_info_ack);
    }

    private void PBGuildShip_guideship_info_ack(NetworkPacket pack)
    {
        PBGuildShip.guideship_info_ack msg = pack.UnSerialize<PBGuildShip.guideship_info_ack>();
        if (msg != null)
        {
            // The ack is dropped unless the current scene is a WorldMapScene that knows a guild
            // ship with the message's objectId.
            WorldMapScene worldMapScene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as WorldMapScene;
            if (worldMapScene != null)
            {
                WorldMapGuildShip guildShip = worldMapScene.GetWorldMapGuildShip(msg.objectId);
                if (guildShip != null)
                {
                    guildShip.UpdateGuildShipAckInfo(msg);
                }
            }
        }
    }

    private void PBGuild_guild_home_ack(NetworkPacket pack)
    {
        PBGuild.guild_home_ack msg = pack.UnSerialize<PBGuild.guild_home_ack>();
        // Only a successful reply replaces guildAck. Guild data is refreshed only when the player
        // has a guild, using the id cast to int.
        if(msg.ret == PBCommon.ret_code.rc_ok)
        {
            MainCharacter.Instance.guildAck = msg;
            if(msg.hasGuild)
            {
                MainCharacter.Instance.UpdateGuildData((int)msg.guildId);
            }
        }
    }

    private void PBGuild_search_ack(NetworkPacket pack)
    {
        PBGuild.search_ack msg = pack.UnSerialize<PBGuild.search_ack>();
        // A failed search leaves the previous searchAck in place.
        if(msg.ret == PBCommon.ret_code.rc_ok)
        {
            MainCharacter.Instance.searchAck = msg;
        }
    }

    private void PBGuild_join_ack(NetworkPacket pack)
    {
        PBGuild.join_ack msg = pack.UnSerialize<PBGuild.join_ack>();
        if (msg.ret == PBCommon.ret_code.rc_ok)
        {
            MainCharacter.Instance.joinAck = msg;
            // A join refreshes guild data for the joined id right after the ack is stored.
            MainCharacter.Instance.UpdateGuildData((int)msg.GuildId);
        }
    }

    private void PBGuild_create_ack(NetworkPacket pack)
    {
        PBGuild.create_ack msg = pack.UnSerialize<PBGuild.create_ack>();
        if(msg.ret == PBCommon.ret_code.rc_ok)
        {
            // After a successful create, the player's own guild title is set to leader.
            MainCharacter.Instance.createAck = msg;
            //更新玩家自身帮会数据
            MainCharacter.Instance.UpdateaGuildPosition(PBCommon.guild_title.gp_leader);
        }
    }

    private void PBGuild_guild_unjoin_ack(NetworkPacket pack)
    {
        PBGuild.guild_unjoin_ack msg = pack.UnSerialize<PBGuild.guild_unjoin_ack>();
        // A successful leave is checked but changes no state.
        if (msg.ret == PBCommon.ret_code.rc_ok)
        {

        }
    }

    private void PBGuild_guild_member_ack(NetworkPacket pack)
    {
        PBGuild.guild_member_ack msg = pack.UnSerialize<PBGuild.guild_member_ack>();
        if(msg.ret == PBCommon.ret_code.rc_ok)
        {
            // members holds the whole member-list reply.
            MainCharacter.Instance.members = msg;
        }
    }

    private void PBGuild_user_guild_notify(NetworkPacket pack)
    {
        PBGuild.user_guild_notify msg = pack.UnSerialize<PBGuild.user_guild_notify>();
        if(msg != null)
        {
            MainCharacter.Instance.UpdateGuildInfo(msg);
        }
    }

    private void PBGuild_port_ships_ack(NetworkPacket pack)
    {
        PBGuild.port_ships_ack msg = pack.UnSerialize<PBGuild.port_ships_ack>();
        if(msg != null)
        {
            // Port ship lists apply only while the current scene is a PortScene; otherwise the
            // message is discarded.
            PortScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as PortScene;
            if(scene!=null)
            {
                scene.UpdatePortInfo(msg);
            }
        }
    }
}
