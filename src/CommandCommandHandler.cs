/*
 * Registers handlers for three server message names and forwards each deserialized message. Ship
 * info goes to MainCharacter.AddShipInfo. A kick stores its code as the cached login state and
 * stops reconnecting. Flag broadcasts update red points.
 */
using UnityEngine;
using GalvaTra;

public class CommandCommandHandler : CommandHandlerBase
{
    protected override void RegisterMessage()
    {
        Register("PBCommon.ship_info", PBCommon_ship_info);
        Register("PBCommon.server_kick", PBCommon_server_kick);
        Register("PBFrameFlag.flag_info_bc_ack", PBFrameFlag_flag_info_bc_ack);
    }
    private void PBCommon_ship_info(NetworkPacket pack)
    {
        PBCommon.ship_info msg = pack.UnSerialize<PBCommon.ship_info>();
        MainCharacter.Instance.AddShipInfo(msg);
    }

    private void PBCommon_server_kick(NetworkPacket pac)
    {
        PBCommon.server_kick msg = pac.UnSerialize<PBCommon.server_kick>();
        // Kick and flag messages are ignored when deserialization yields null.
        if(msg != null)
        {
            CacheInstance.Instance.loginState = msg.code;
            GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.DontReconnect();
        }
    }

    private void PBFrameFlag_flag_info_bc_ack(NetworkPacket pack)
    {
        PBFrameFlag.flag_info_bc_ack msg = pack.UnSerialize<PBFrameFlag.flag_info_bc_ack>();
        if(msg != null)
        {
            MainCharacter.Instance.UpdateRedPoints(msg);
        }
    }
}
