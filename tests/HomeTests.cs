using System;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

// The Home scene as the player reaches it: its shipped content, a login to the server stand-in, and
// SetNextScene(Home) loading the level, whose SceneRoot creates and loads the scene.
public class HomeTests : IDisposable
{
    GameServer server;

    public void Dispose()
    {
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // The shipped content, a login, then Home loaded through SceneRoot.
    HomeScene LoadHome(string mainLua = null)
    {
        server = GameHost.StartShipped(mainLua);
        return GameHost.Visit<HomeScene>(SceneID.Home);
    }

    // Job: Home loads with the shipped content: the carrier and the ships of the active formation stand at
    // their formation places, each with its gun, the carrier's stands show the hangars' planes, and a tap on
    // an empty spot of the sea, through the rig's camera, lands on the water.
    [Fact]
    public void HomeLoadsTheFleetAtItsFormationPlaces()
    {
        HomeScene home = LoadHome();

        Assert.True(home.AllSceneDataLoaded);
        PBShip.fmt_infos formation = MainCharacter.Instance.GetActiveFormationInfo();
        Assert.Equal(formation.setInfos.Count, home.SceneShips.Count);
        foreach (PBShip.set_info place in formation.setInfos)
        {
            BattleShip ship = home.GetShip<BattleShip>(place.uuid);
            Assert.Equal(SceneUtility.ToVector3(place.pos), ship.transform.parent.localPosition);
            Assert.Single(ship.AllCannon);
        }
        AircraftCarrier carrier = home.GetAirCraftCarrier();
        foreach (PBCommon.hangar_info hangar in MainCharacter.Instance.homeInfo.airship.hangars)
            Assert.Equal((int)hangar.num, carrier.GetPlaneStand(hangar.uuid).TransformList.Count);
        Assert.Same(home.SceneCameraControl.cameraT.GetComponent<Camera>(), Camera.main);
        Vector2 sea = new Vector2(50, 60);
        Assert.Equal(Vector3.zero, home.SceenPointToShip(sea));
        Assert.NotEqual(Vector3.zero, home.SceenPointToWater(sea));
    }

    // Job: SetNextScene(Home) brings Lua's afterSceneLoad("HomeScene") once, with g_ARDGPAHelper set
    // after it; a second visit to Home, after another battle scene's level, shows the kept scene again (its
    // activation runs to the level-up check it asks Lua for) and does not bring afterSceneLoad again.
    [Fact]
    public void HomeIsAfterLoadedOnceAcrossVisits()
    {
        LoadHome("homeLoads, shown = 0, 0\nfunction afterSceneLoad(name) if name == 'HomeScene' then homeLoads = homeLoads + 1 end end\n"
            + "function SceneLuaBridgeCall(scene, name) if name == 'ShowUserLevelUp' then shown = shown + 1 end end\n"
            + "function HomeLoads() return homeLoads, g_ARDGPAHelper, shown end");
        object[] after = LuaScriptMgr.Instance.CallLuaFunction("HomeLoads");
        Assert.Equal(1.0, after[0]);
        Assert.Same(GPAUnityHelper.Instance, after[1]);

        GameHost.Visit<FactoryScene>(SceneID.Factory);
        GameHost.Visit<HomeScene>(SceneID.Home);
        after = LuaScriptMgr.Instance.CallLuaFunction("HomeLoads");
        Assert.Equal(1.0, after[0]);
        Assert.Equal(2.0, after[2]);
    }
}
