/*
 * Handles the login-phase server messages: each registered callback deserializes its packet and
 * pushes the result into the MainCharacter and GameManager singletons. A failed validation
 * reinitializes the game, and user and home data are copied onto the player. The validation end
 * message completes login and starts a clock sync. The two sync fields link the request sent in
 * PBLogin_validation_end to the reply handled in PBPing_sync_time_ack, so the ack is only
 * meaningful after that send.
 */
using System;
using UnityEngine;
using PBMap;
using PBLogin;
using PBCommon;
using GalvaTra;
using System.IO;
using PBFrameFlag;

public class LoginCommonHandler : CommandHandlerBase
{
    /// <summary>
    /// Local time taken just before the sync request is sent; the ack handler measures the full
    /// round trip from it.
    /// </summary>
    DateTime _syncTime_clientTime;
    /// <summary>
    /// Seconds spent inside the Send call, subtracted from the round trip so that only the
    /// remaining wait is added to the server tick.
    /// </summary>
    double _syncTime_toServerDT;

    public LoginCommonHandler()
    {
    }

    protected override void RegisterMessage()
    {
        Register("PBLogin.validation_ack", PBLogin_validation_ack);
        Register("PBFrameFlag.frame_flags_ack", PBFrameFlag_frame_flags_ack);
        Register("PBCommon.home_info", PBCommon_home_info);
        Register("PBCommon.user_info", PBCommon_user_info);
        Register("PBLogin.validation_end", PBLogin_validation_end);
        Register("PBPing.sync_time_ack", PBPing_sync_time_ack);
    }

    void PBLogin_validation_ack(NetworkPacket pack)
    {
        PBLogin.validation_ack cmd = pack.UnSerialize<PBLogin.validation_ack>();
        // Any code other than ok or er_login_forbiden triggers a full reinit; a forbidden login is
        // not reinitialized here.
        if (cmd.ret != PBRetCode.ret_code.ok && cmd.ret != PBRetCode.ret_code.er_login_forbiden)
        {
            Debug.Log("PBLogin_validation_ack GameManager.Instance.ReInit ");
            GameManager.Instance.ReInit();
        }
    }

    void PBFrameFlag_frame_flags_ack(NetworkPacket pack)
    {
        PBFrameFlag.frame_flags_ack cmd = pack.UnSerialize<PBFrameFlag.frame_flags_ack>();
        if (cmd != null)
            MainCharacter.Instance.SetRedPointFlags(cmd);
    }

    void PBCommon_home_info(NetworkPacket pack)
    {
        PBCommon.home_info cmd = pack.UnSerialize<PBCommon.home_info>();
        MainCharacter.Instance.UpdateHomeInfo(cmd);
    }

    void PBCommon_user_info(NetworkPacket pack)
    {
        MainCharacter.Instance.userInfo = pack.UnSerialize<PBCommon.user_info>();
        PBCommon.user_info cmd = MainCharacter.Instance.userInfo;
        // honor holds at least three comma-separated fields, read as level, experience and a flag:
        // "3,120,true" gives level 3, exp 120 and true. Fewer fields throw on the index, and
        // non-numeric parts throw in Parse.
        string[] strarr = cmd.honor.Split(',');
        MainCharacter.Instance.honorLevel = int.Parse(strarr[0]);
        MainCharacter.Instance.honorExp = int.Parse(strarr[1]);
        MainCharacter.Instance.getHonor = bool.Parse(strarr[2]);
        // Both level copies start from the level the server sent.
        MainCharacter.Instance.defaultLevel = MainCharacter.Instance.userInfo.level;
        MainCharacter.Instance.cacheLevel = MainCharacter.Instance.userInfo.level;
    }

    void PBLogin_validation_end(NetworkPacket pack)
    {
        PBLogin.validation_end cmd = pack.UnSerialize<PBLogin.validation_end>();
        if (cmd != null)
        {
            // Any fight data file in the writable path is deleted before the player is marked as
            // logged in.
            string path = ResourcesManager.Instance.WriteablePath + ConstTable.FightData;
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            MainCharacter.Instance.LoginSuccess();

            // 时间同步
            _syncTime_clientTime = DateTime.Now;
            PBPing.sync_time_req syncTime = new PBPing.sync_time_req();
            GameManager.Instance.NetConnector.Send(syncTime, false);
            _syncTime_toServerDT = (DateTime.Now - _syncTime_clientTime).TotalSeconds;
        }

        // Set even when the packet does not deserialize, so the game proceeds either way.
        GameManager.Instance.GameDataOk = true;
    }

    void PBPing_sync_time_ack(NetworkPacket pack)
    {
        PBPing.sync_time_ack cmd = pack.UnSerialize<PBPing.sync_time_ack>();
        if (cmd != null)
        {
            // 成功同步时间
            int serverToClient = Mathf.CeilToInt((float)((DateTime.Now - _syncTime_clientTime).TotalSeconds - _syncTime_toServerDT));
            GameManager.Instance.SaveSysTimeInfo(cmd.tick + (uint)serverToClient);

            // 记录首次运行的时间
            if (GameManager.Instance.IsAppFirstRun())
            {
                SystemSettings.Instance.Set("FirstRunDate", GameManager.Instance.SystemTime);
                SystemSettings.Instance.Flush();
            }
        }
    }
}
