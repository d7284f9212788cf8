/*
 * Keeps the latest replay_info message in FightMessage. On fight_end_info, it sends the fight
 * replay saved in ConstTable.FightData to the server, or sends fight_end_excpt when that file
 * cannot be loaded.
 */
using UnityEngine;
using GalvaTra;

public class FightCommonHandler : CommandHandlerBase
{
    protected override void RegisterMessage()
    {
        Register("PBFight.replay_info", PBFight_replay_info);
        Register("PBFight.fight_end_info", PBFight_fight_end_info);
    }

    //用于存储战斗数据
    public PBFight.replay_info FightMessage;

    private void PBFight_replay_info(NetworkPacket pack)
    {
        PBFight.replay_info msg = pack.UnSerialize<PBFight.replay_info>();
        if(msg != null)
        {
            FightMessage = msg;
        }
    }

    private void SynFightToServer()
    {
        //用于战斗数据没有收到，需要重新从本地文件加载数据来测试客户端是否作弊
        Replay rep = new Replay(null);
        // The load result alone decides between syncing the replay and reporting the exception
        // message. The content of fight_end_info is not read.
        bool isPlaySuccess = rep.LoadFromFile(ConstTable.FightData);
        if(isPlaySuccess)
        {
            rep.SynToServer();
        }
        else
        {
            GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(new PBFight.fight_end_excpt(), false);
        }
    }

    private void PBFight_fight_end_info(NetworkPacket pack)
    {
        SynFightToServer();
    }
}
