using GalvaTra;
using LuaInterface;
using UnityEngine;
using Xunit;

public class PacketDispatchTests
{
    // A message as NetConnector hands it on: framed, read back and named.
    static void Receive(object msg)
    {
        NetworkPacket pack = NetworkPacket.UnSerialize(new NetworkPacket(msg).Serialize());
        pack.UnSerialize();
        ProtoCommandDispatcher.Instance.FireMessage(pack);
    }

    // Job: a received user_info reaches LoginCommonHandler through the dispatcher and fills
    // MainCharacter, honor being read as "level,exp,flag".
    [Fact]
    public void UserInfoFillsMainCharacter()
    {
        GameHost.Start();
        Receive(new PBCommon.user_info { userId = 10001, userName = "captain", level = 7, honor = "5,120,true" });

        MainCharacter me = MainCharacter.Instance;
        Assert.Equal("captain", me.userInfo.userName);
        Assert.Equal(10001, me.userInfo.userId);
        Assert.Equal(5, me.honorLevel);
        Assert.Equal(120, me.honorExp);
        Assert.True(me.getHonor);
        Assert.Equal(7, me.defaultLevel);
    }

    // A refused login (validation_ack ret not ok) restarts the game through ReInit; "login forbidden" does not.
    [Fact]
    public void RefusedLoginRestartsTheGame()
    {
        GameHost.Start();
        bool reloaded = false;
        PlayerLoop.SceneBuilders["Initialize"] = () => reloaded = true;
        try
        {
            Receive(new PBLogin.validation_ack { ret = PBRetCode.ret_code.er_login_forbiden });
            Assert.NotNull(GameManager.Instance);
            Receive(new PBLogin.validation_ack { ret = PBRetCode.ret_code.er_system });
            Assert.Null(GameManager.Instance);
            PlayerLoop.RunFrame();
            Assert.True(reloaded);
        }
        finally { PlayerLoop.SceneBuilders.Remove("Initialize"); }
    }

    // Every message also goes to Lua's DispatchProtoMsg with its class name and the protobuf body as raw bytes.
    [Fact]
    public void MessageReachesLuaByNameWithItsRawBody()
    {
        GameHost.Start("function DispatchProtoMsg(name, body) lastName, lastBody = name, body end\nfunction Last() return lastName == 'PBPing.sync_time_ack', #lastBody, lastBody:byte(1) end");
        PBPing.sync_time_ack ack = new PBPing.sync_time_ack { tick = 300 };
        Receive(ack);

        object[] r = LuaScriptMgr.Instance.CallLuaFunction("Last");
        byte[] body = Body(ack);
        Assert.Equal(true, r[0]);
        Assert.Equal((double)body.Length, r[1]);
        Assert.Equal((double)body[0], r[2]);
    }

    static byte[] Body(object msg)
    {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
        return ms.ToArray();
    }
}
