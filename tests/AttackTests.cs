using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LocalServer;
using LuaInterface;
using UnityEngine;
using Xunit;

// A fight as the player has it: its shipped content, a login to the server stand-in, the lookup of a
// world object and the fight request as the game's Lua sends them, SetNextScene(Attack) loading the
// level, whose SceneRoot creates and loads the scene; the game's Lua gives each unit its head-up bar.
public class AttackTests : IDisposable
{
    GameServer server;
    Dictionary<uint, int> shipsHP;

    public void Dispose()
    {
        if (GameManager.Instance != null) GameManager.Instance.NetConnector.Close();
        server?.Stop();
    }

    // One finger from a to b over five frames, as the player feeds a drag.
    static void Drag(Vector3 a, Vector3 b)
    {
        for (int i = 0; i <= 5; i++)
        {
            Input.SetMouse(Vector3.Lerp(a, b, i / 5f), true);
            PlayerLoop.RunFrame();
        }
        Input.SetMouse(b, false);
        PlayerLoop.RunFrame();
    }

    // Logs in, looks up the stand-in's first world object (an island) and asks for the fight, then loads
    // Attack; the fight starts and a route is dragged from the sea onto the enemy carrier with the first
    // plane of the airship (two planes, team 1), and the hero skill is aimed at the carrier, as the game's
    // Lua and the player do. Returns the fight report when it is back; shipsHP holds the ships' HP then.
    PBFight.replay_info Fight()
    {
        server = GameHost.StartShipped(GameHost.HeaderLua);
        uint island = server.Tables.World[0].Id;   // below 128: a one-byte varint
        GameHost.LookUp(server, island);
        GameManager.Instance.NetConnector.Send("PBFight.fight_req", new LuaStringBuffer(new byte[] { 8, (byte)island }));
        Assert.True(GameHost.Until(10, () => GameManager.Instance.MapHandler.fight != null), "no fight_ack");

        AttackScene attack = GameHost.Visit<AttackScene>(SceneID.Attack, 1.5f);
        Assert.NotNull(attack.SceneCameraControl.cameraT.GetComponent<Animation>()["Shake"]);
        attack.SetState(AttackScene.STATE.kAttacking);
        attack.GameStart();
        DragPlane item = new GameObject("PlaneItem").AddComponent<DragPlane>();
        item.plane_level_id = attack.AirShip.unlockPlanes[0].planeId;
        item.plane_count = 2;
        item.teamID = 1;
        attack.DragObj = item;
        AircraftCarrier carrier = attack.GetAirCraftCarrier();
        Drag(Camera.main.WorldToScreenPoint(carrier.transform.position + new Vector3(0, 0, 150)), Camera.main.WorldToScreenPoint(carrier.transform.position));
        GameHost.Frames(0.1f);
        Assert.Single(attack.PlaneFormations);
        attack.EnergyCount = 3;
        attack.FocusPos = carrier.transform.position;
        Assert.Equal(UseSkillError.kSkillUseSuccess, attack.TryUseSkill(101, 1));   // the airship's skills (model_levelup)

        Assert.True(GameHost.Until(60, () => GameManager.Instance.FightHandler.FightMessage != null), "no fight report");
        Assert.True(carrier.IsDie);
        shipsHP = attack.SceneShips.ToDictionary(s => s.ThisID, s => s.HP);
        return GameManager.Instance.FightHandler.FightMessage;
    }

    // Job: a fight from the lookup to its report through SceneRoot with the shipped content: the launched
    // planes hit the carrier's gun, the ships' guns fire back, the carrier sinks and the fight ends by
    // itself; fight_end_req carries the recorded events and losses (the report is what it sent back),
    // and FightData.bytes holds them; the result screen shows a ship and then a plane of the fight. Its
    // camera holds the Shake clip.
    [Fact]
    public void FightEndsWithItsRecordedReport()
    {
        PBFight.replay_info report = Fight();

        var types = report.body.events.Select(e => (BattleEventType)e.type).ToList();
        Assert.Contains(BattleEventType.kPlaneLaunch, types);
        Assert.Contains(BattleEventType.kUseSkill, types);
        Assert.Contains(BattleEventType.kDamage, types);
        Assert.Equal(new[] { GameManager.Instance.MapHandler.attack_info.target.airship.shipInfo.uuid }, report.result.defencer_loss.ships);
        Assert.True(report.result.attacker_totalHurt > 0);
        PBFight.replay_info saved;
        using (FileStream fs = File.OpenRead(Path.Combine(ResourcesManager.Instance.WriteablePath, ConstTable.FightData)))
            saved = ProtoBuf.Serializer.Deserialize<PBFight.replay_info>(fs);
        Assert.Equal(report.body.events.Count, saved.body.events.Count);
        Assert.Equal(report.header.frame_count, saved.header.frame_count);

        // The result screen (its camera's nodes, as the game's Lua loads them) shows the sunk carrier, then
        // one of the fight's planes.
        Transform result = new GameObject("AttResultCamera").transform, shown = new GameObject("RenderTexture").transform;
        Transform ui = new GameObject("UI").transform;
        shown.SetParent(result);
        ui.SetParent(result);
        new GameObject("RawImage").AddComponent<UnityEngine.UI.RawImage>().transform.SetParent(ui);
        AttackScene attack = (AttackScene)SceneManager.Instance.CurrentScene;
        attack.ShowShipByUuid(report.result.defencer_loss.ships[0]);
        Assert.NotNull(shown.GetComponentInChildren<BattleShip>());
        attack.ShowPlaneById(1);
        Assert.NotNull(shown.GetComponentInChildren<BattlePlane>());
    }

    // Job: the fight's report plays back in Replay event by event to its end: the recorded hits leave the
    // ships as the fight left them, the carrier sunk, and the played-back fight ends.
    [Fact]
    public void ReplayPlaysTheFightBackToItsEnd()
    {
        Fight();

        ReplayScene replay = GameHost.Visit<ReplayScene>(SceneID.Replay, 1.5f);
        replay.GameStart();
        Assert.True(GameHost.Until(60, () => replay.isGameOver()), "replay not over");
        Assert.Equal(shipsHP, replay.SceneShips.ToDictionary(s => s.ThisID, s => s.HP));
    }
}
