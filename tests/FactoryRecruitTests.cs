using System;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

// The Factory and Recruit scenes as the player reaches them: the shipped content, a login to the server stand-in, and
// SetNextScene loading the level, whose SceneRoot creates and loads the scene.
public class FactoryRecruitTests : IDisposable
{
    GameServer server;

    public void Dispose()
    {
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // The shipped content, a login, then the scene loaded through SceneRoot (Recruit with the chests of recruitType).
    T Load<T>(SceneID id, string mainLua = null, int recruitType = 0) where T : SceneBase
    {
        server = GameHost.StartShipped(mainLua);
        MainCharacter.Instance.SetRecruitType(recruitType);
        return GameHost.Visit<T>(id, 0f);
    }

    // Job: Factory loads new_chuanwu.xml with the shipped content: the ship view with its camera rig, where a ship is
    // shown as Lua asks, then the plane view, where the plane stands on the spinning layer and the camera its row names
    // circles it.
    [Fact]
    public void FactoryLoadsItsShipAndPlaneViews()
    {
        FactoryScene factory = Load<FactoryScene>(SceneID.Factory);
        Transform ships = factory.transform.GetChild(0).Find("ShipViewLayer");
        Assert.Same(ships.GetComponentInChildren<CameraControl>(), factory.SceneCameraControl);

        factory.ShowUnitByID(201);
        Assert.Equal(201u, factory.CurrentShip.GetLevelupID());
        Assert.Same(ships, factory.CurrentShip.transform.parent.parent);

        factory.DisplayPlane();
        factory.ShowNextPlane(101);
        Transform spin = factory.transform.GetChild(0).Find("PlanViewLayer/Normal_Plane_Top/SpinLayer");
        Assert.Same(spin, factory.CurrentPlane.transform.parent);
        Transform shown = factory.SceneCameraControl.transform.Find(factory.CurrentPlane.base_data.shown_camera);
        Assert.True(shown.gameObject.activeInHierarchy);
        Assert.Same(spin, shown.GetComponent<CameraWalkingAround>().LookAtObject);
    }

    // Job: Recruit loads new_recruit.xml (recruitType 1) with the shipped content: the three chests drop into their slots
    // (their Animators' Down clips and the landing effects' callbacks), and a tap on the middle chest, through the
    // scene's camera, asks Lua to confirm that chest.
    [Fact]
    public void RecruitLoadsThePlaneChests()
    {
        RecruitScene recruit = Load<RecruitScene>(SceneID.Recruit, "function afterSceneLoad(name) g_SceneManager.CurrentScene:SetFreeCDTime(0, 'baoxiang') end\n"
            + "function SceneLuaBridgeCall(sceneName, name, ...) end\nfunction ShowMessagePanel(i) chosen = i end\nfunction Chosen() return chosen end", 1);
        Assert.True(GameHost.Until(10, () => recruit.canTouchBox && recruit.isParticalsEnd), "the chests did not land");
        for (int i = 1; i <= 3; i++)
            Assert.Equal(Vector3.zero, recruit.transform.Find("baoxiang/box_0" + i + "/baoxiang_0" + i).localPosition);

        Transform middle = recruit.transform.Find("baoxiang/box_02/baoxiang_02");
        Vector3 at = recruit.transform.Find("baoxiang_camera").GetComponent<Camera>().WorldToScreenPoint(middle.GetComponent<BoxCollider>().bounds.center);
        Input.SetMouse(at, true);
        PlayerLoop.RunFrame();
        Input.SetMouse(at, false);
        PlayerLoop.RunFrame();
        Assert.Equal(2.0, LuaScriptMgr.Instance.CallLuaFunction("Chosen")[0]);

        // The chosen chest's opening effect calls back when it ends, and the scene takes taps and shows next items again.
        recruit.ShowOpenBoxParitical();
        Assert.True(GameHost.Until(10, () => recruit.isParticalsEnd), "the opening effect did not end");
    }
}
