/*
 * Exercises single battle mechanics of AttackScene without a server. StartBattle builds the least
 * world the scene needs: a fresh player loop, writable paths under a per-process temp folder with
 * two zipped model bundles, GameManager and SceneManager, the own airship and the gun's
 * DataManager rows. The helpers then add more table rows, cannons and a fighter, or queue fire and
 * damage events on the scene. Each test runs frames through GameHost.Frames or PlayerLoop.RunFrame
 * and checks HP, buffers, energy, cooldowns, positions or the fight result. DataManager's tables
 * are static, so rows written by one test stay for the next; Skill and Buffer replace a row with
 * the same id by assignment.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Level IDs of the table rows the helpers write. HitBuffer is written by two tests with
    /// different effects; Buffer assigns the row, so each test reads its own.
    /// </summary>
    const uint GunLevel = 110101, GunSkill = 310101, ShellSkill = 410101, FlyOverSkill = 420101, HeroSkill = 510101, HitBuffer = 601, KillBuffer = 602, PlaneSkill = 710101;

    /// <summary>
    /// Writes three rows: levelup under levelId, base under the base ID that
    /// DataManager.LevelID2BaseID derives from it, and magic under magicId. The magic object passed
    /// in gets its id set and is stored as it is. The default damage of 200 against the gun's
    /// defence of 100 gives the 100-point hits the tests expect.
    /// </summary>
    static void Skill(uint levelId, uint magicId, skill.magic_item magic, uint damage = 200, uint targetType = 1, uint range = 0, float cd = 0, uint energy = 0, uint useType = 0)
    {
        uint baseId = DataManager.LevelID2BaseID(levelId);
        DataManager.skill_levelup[levelId] = new skill.levelup_item { id = levelId, level = 1, damage = damage, cd = cd };
        DataManager.skill_base[baseId] = new skill.base_item { id = baseId, magic_id = magicId, target_type = targetType, damage_range = range, max_damage_target = 10, need_energy = energy, use_type = useType };
        magic.id = magicId;
        DataManager.skill_magic[magicId] = magic;
    }

    static void Buffer(uint id, BufferAttributeType attribute, BufferValueType valueType, int value, float duration, uint maxOverlap = 0)
    {
        // The effect is the attribute and the value type as integers joined by "_"; the amount
        // goes in a separate effect row as a string.
        DataManager.skill_buffer[id] = new skill.buffer_item { id = id, max_level = 1, effect = (int)attribute + "_" + (int)valueType, duration = duration, max_overlap_time = maxOverlap, finishType = 2, material_type = (int)MaterialType.None };
        // Keyed by the level-1 ID, the only level, since max_level is 1.
        DataManager.skill_buffer_effect[DataManager.BaseID2LevelID(id, 1)] = new skill.buffer_effect_item { value = value.ToString() };
    }

    // A model loaded from "Prefabs/3D/<kind>/<name>.prefab": one prefab in a bundle under the writable path.
    static void Model(string root, string kind, string name, string prefab)
    {
        // The folder inside the archive repeats the asset path in lower case, and the archive
        // lands at p/prefabs/3d/<kind>.xab under the writable path.
        string folder = root + "/z" + kind + "/assets/standaloneresources/prefabs/3d/" + kind;
        Directory.CreateDirectory(folder);
        File.WriteAllText(folder + "/" + name + ".prefab", prefab);
        // ZipFile.CreateFromDirectory throws if the .xab already exists, which is why StartBattle
        // writes the models only once per folder.
        ZipFile.CreateFromDirectory(root + "/z" + kind, root + "/p/prefabs/3d/" + kind + ".xab");
    }

    // The least of a battle: GameManager started, the server's lookup and fight acks, the own airship, an AttackScene current and started.
    static AttackScene StartBattle()
    {
        PlayerLoop.Reset();
        // One folder per process: later tests in the same process reuse it, and concurrent test
        // processes do not share files.
        string root = Path.Combine(Path.GetTempPath(), "tests-b-battle", Process.GetCurrentProcess().Id.ToString());
        Application.persistentDataPath = root + "/p";
        Application.dataPath = root + "/d";
        // The models are written on the first StartBattle in a process only; later calls find the
        // folder and reuse the bundles.
        if (!Directory.Exists(root + "/p/prefabs/3d"))
        {
            Directory.CreateDirectory(root + "/p/prefabs/3d");
            // The gun's box collider (2 by 10 by 2) is what the shell tests' ray casts and sphere
            // overlaps hit.
            Model(root, "cannon", "gun", "node gun\ncomponent UnityEngine.BoxCollider\nsize = (2, 10, 2)\n");
            Model(root, "plane", "fighter", "node fighter\nnode fighter/Dummy\nnode fighter/Dummy/fire\n");
        }

        SceneManager.Create();
        GameManager.Create();
        // Empty lookup and fight acks, only so that they are not null.
        GameManager.Instance.MapHandler.attack_info = new PBMap.lookup_ack { target = new PBCommon.home_info() };
        GameManager.Instance.MapHandler.fight = new PBFight.fight_ack();
        MainCharacter.Instance.homeInfo = new PBCommon.home_info { airship = new PBCommon.airship_info { shipInfo = new PBCommon.ship_info { id = 101 } } };
        // The airship's ID 101 leads to this row, whose skills string holds the hero skill.
        DataManager.battleship_model_levelup[101] = new battleship.model_levelup_item { id = 101, skills = HeroSkill.ToString() };
        DataManager.battleship_battery[1] = new battleship.battery_item { id = 1, scale = 1 };
        DataManager.artillery_base[1101] = new artillery.base_item { id = 1101, prefab = "gun" };
        // HP 1000 and defence 100 are the numbers behind every HP the tests assert.
        DataManager.artillery_levelup[GunLevel] = new artillery.model_levelup_item { id = GunLevel, hp = 1000, def = 100, skill_level_id = GunSkill, energy_reward = 10 };
        Skill(GunSkill, 31, new skill.magic_item());

        AttackScene scene = new GameObject("AttackScene").AddComponent<AttackScene>();
        // The scene is made current under the Attack ID before GameStart runs.
        SceneManager.Instance.CurrentScene = scene;
        SceneManager.Instance.CurrSceneID = SceneID.Attack;
        scene.GameStart();
        return scene;
    }

    // A main cannon as BattleShip.SetCannon mounts it: layer first, then loaded from its tables.
    static Cannon AddCannon(Vector3 position, int? layer = null, float hpPer = 1f)
    {
        GameObject go = new GameObject("gun");
        go.transform.position = position;
        // The layer is set before the component is added and loaded, as SetCannon does. SkillShip
        // is the close-up layer that the attack tests expect to be skipped.
        go.layer = layer ?? LayerManager.BattleCannon;
        Cannon gun = go.AddComponent<Cannon>();
        // hpPer scales the starting HP: 0.15 gives 150 of 1000 in the kill test.
        gun.Load(new PBCommon.maingun_info { gunpos = 1, gunid = GunLevel, hpPer = hpPer });
        return gun;
    }

    // A fighter as BattleEventScene.AddPlane adds it under its formation, loaded from its tables.
    static BattlePlane AddFighter(Vector3 position)
    {
        DataManager.plane_base[71] = new plane.base_item { id = 71, type = (uint)Table.PlaneType.PlaneType_Fighter, attack_prefab = "fighter" };
        DataManager.plane_levelup[7101] = new plane.levelup_item { id = 7101, hp = 100 };
        // A normal-use skill for the fighter, under the plane base ID 71 as its magic ID.
        Skill(PlaneSkill, 71, new skill.magic_item(), useType: (uint)cs.SkillUseType.Normal);
        GameObject formation = new GameObject("formation");
        formation.transform.position = position;
        BattlePlane plane = new GameObject("plane").AddComponent<BattlePlane>();
        plane.transform.SetParent(formation.transform, false);
        PBCommon.unlockPlaneInfo info = new PBCommon.unlockPlaneInfo { planeId = 7101 };
        info.skillInfos.Add(new PBCommon.skill_info { id = PlaneSkill });
        plane.LoadUnit(info);
        // The attack clip LoadUnit takes from the plane's animation asset.
        plane.Anim.AddClip(new AnimationClip { legacy = true }, "Attack");
        return plane;
    }

    static void Fire(AttackScene scene, uint skillLevel, Vector3 target)
    {
        FireEvent e = scene.NewEvent<FireEvent>();
        e.skillLevelID = skillLevel;
        // A new muzzle at the origin for each shot, so each flight starts at (0, 0, 0).
        e.fireObject = new GameObject("muzzle").transform;
        e.targetType = HitTargetType.ship;
        e.firePosition = target;
        scene.AddEvent(e);
    }

    static void Hit(AttackScene scene, DamageUnit target, DamageUnit attacker, uint damage)
    {
        DamageEvent e = scene.NewEvent<DamageEvent>();
        // The attacker goes into attackTarget and the hurt unit into damageTarget. A null attacker
        // is passed where no killer matters.
        e.attackTarget = attacker;
        e.damageTarget = target;
        e.damage = damage;
        scene.AddEvent(e);
    }

    // A shell tweens to its aim in distance/speed s, lands by OnComplete; its blast (OverlapSphere, attack layers) hurts 200-vs-defence-100 = 100, not the close-up layer.
    [Fact]
    public void ShellLandsAfterItsFlightAndItsBlastHurtsOnlyAttackTargets()
    {
        // Worked timing: speed 10 over the 20 units from the muzzle to (0, 0, 20) is a 2 s flight.
        // At 1.9 s nothing has landed; by 2.2 s it has. The blast radius of 5 reaches the close-up
        // cannon 2 units away, so only the layer mask keeps it out: 1000 - (200 - 100) = 900 for
        // the gun alone.
        AttackScene scene = StartBattle();
        Skill(ShellSkill, 41, new skill.magic_item { move_type = 1, hit_type = 1, speed = 10 }, targetType: 2, range: 5);
        Cannon gun = AddCannon(new Vector3(0, 0, 20));
        Cannon closeUp = AddCannon(new Vector3(2, 0, 20), LayerManager.SkillShip);

        Fire(scene, ShellSkill, new Vector3(0, 0, 20));
        GameHost.Frames(1.9f);
        Assert.Equal(1000, gun.HP);
        Assert.Single(scene.SceneFires);

        GameHost.Frames(0.3f);
        Assert.Equal(900, gun.HP);
        Assert.Equal(1000, closeUp.HP);
        Assert.Empty(scene.SceneFires);
    }

    // A fly-over shell's look-ahead ray (attack layers) skips the close-up layer, stops at the first cannon on its line (DOKill(true), no OnComplete), hurts it once.
    [Fact]
    public void FlyOverShellHitsTheFirstAttackTargetOnItsLineOnce()
    {
        // The shell aims at the close-up cannon at z 10, which is skipped by layer. It stops at
        // the gun at z 20 and never reaches z 30. 3 s at speed 10 would have carried it past all
        // three.
        AttackScene scene = StartBattle();
        Skill(FlyOverSkill, 42, new skill.magic_item { move_type = 1, hit_type = 2, speed = 10 });
        Cannon closeUp = AddCannon(new Vector3(0, 0, 10), LayerManager.SkillShip);
        Cannon gun = AddCannon(new Vector3(0, 0, 20));
        Cannon behind = AddCannon(new Vector3(0, 0, 30));

        Fire(scene, FlyOverSkill, new Vector3(0, 0, 10));
        GameHost.Frames(3f);

        Assert.Equal(900, gun.HP);
        Assert.Equal(1000, closeUp.HP);
        Assert.Equal(1000, behind.HP);
        Assert.Empty(scene.SceneFires);
    }

    // Damage events lower HP; the hit to 0 kills the main cannon once (removed, killer kept, killer's KillMainGun buffer once); a later lethal hit does nothing.
    [Fact]
    public void MainCannonDiesOnceAndItsKillerGetsTheKillMainGunBuffer()
    {
        // The kill buffer gives +10 attack for 100 s and stacks up to 5 times. HP runs 150 → 50
        // after the first hit (200 - 100).
        AttackScene scene = StartBattle();
        Buffer(KillBuffer, BufferAttributeType.Attack, BufferValueType.Value, 10, 100f, maxOverlap: 5);
        Cannon gun = AddCannon(Vector3.zero, hpPer: 0.15f);
        Cannon killer = AddCannon(new Vector3(50, 0, 0));
        Cannon other = AddCannon(new Vector3(-50, 0, 0));
        killer.UnitTrigger[TriggerItemType.KillMainGun] = new List<UnitTriggerItem> { new UnitTriggerItem { targetType = TriggerTargetType.Self, bufferid = KillBuffer, level = 1 } };
        other.UnitTrigger[TriggerItemType.KillMainGun] = new List<UnitTriggerItem> { new UnitTriggerItem { targetType = TriggerTargetType.Self, bufferid = KillBuffer, level = 1 } };

        Hit(scene, gun, killer, 200);
        GameHost.Frames(0.1f);
        Assert.Equal(50, gun.HP);
        Assert.False(gun.IsDie);

        // Both hits are queued for the same frames: the killer's goes in first and brings 50 to 0;
        // the other's arrives at a dead cannon and neither kills again nor gives the other cannon
        // a buffer.
        Hit(scene, gun, killer, 200);
        Hit(scene, gun, other, 200);
        GameHost.Frames(0.2f);
        Assert.Equal(0, gun.HP);
        Assert.True(gun.IsDie);
        Assert.True(gun.Remove);
        Assert.Same(killer, gun.Killer);
        // The attack of 10 is the buffer's value alone, as the gun's rows give it no attack of its
        // own.
        Assert.Equal(10, killer.Attack);
        Assert.Single(killer.BufferEffect[KillBuffer]);
        Assert.False(other.HasBuffer((int)KillBuffer));
    }

    // A hit's skill effect buffers the unit (SkillBufferEvent); its damage reduction cuts later hits until its duration ends, then is reverted.
    [Fact]
    public void HitBufferReducesDamageUntilItExpires()
    {
        // The buffer cuts damage by 50 for 1 s. The first hit makes 200 - 100 - 50 = 50 (HP 950);
        // after expiry it makes 100 (HP 850).
        AttackScene scene = StartBattle();
        Buffer(HitBuffer, BufferAttributeType.DamageReduction, BufferValueType.Value, 50, 1f);
        Cannon gun = AddCannon(Vector3.zero);

        gun.TriggerSkillEffect((int)HitEffectType.buffer + "_" + HitBuffer + "_100", GunSkill);
        Hit(scene, gun, null, 200);
        GameHost.Frames(0.1f);
        Assert.True(gun.HasBuffer((int)HitBuffer));
        Assert.Equal(950, gun.HP);

        // Frames are run by hand so that gun.FixedRun is called after each one. The loop runs a
        // little past the buffer's 1 s duration.
        for (float t = 0; t < 1.2f; t += PlayerLoop.FrameDeltaTime)
        {
            PlayerLoop.RunFrame();
            gun.FixedRun();
        }
        Assert.False(gun.HasBuffer((int)HitBuffer));
        Assert.Equal(0f, gun.DamageReduction);
        Hit(scene, gun, null, 200);
        GameHost.Frames(0.1f);
        Assert.Equal(850, gun.HP);
    }

    // A +20 % defence buffer makes defence 100 into 120, so 220 damage makes 100 (percents read as in MaxHP, CD, speed, a plane's defence).
    [Fact]
    public void DefencePercentBufferRaisesDefenceByThatPercent()
    {
        // Defence 100 + 20 % = 120, so 220 - 120 = 100 and HP 1000 becomes 900.
        AttackScene scene = StartBattle();
        Buffer(HitBuffer, BufferAttributeType.Defense, BufferValueType.Percent, 20, 100f);
        Cannon gun = AddCannon(Vector3.zero);

        gun.TriggerSkillEffect((int)HitEffectType.buffer + "_" + HitBuffer + "_100", GunSkill);
        Hit(scene, gun, null, 220);
        GameHost.Frames(0.1f);
        Assert.Equal(900, gun.HP);
    }

    // Hero skill: unknown -> Skill, short of energy -> Energy; once used -> CD for its 10 s cooldown, then None.
    [Fact]
    public void HeroSkillNeedsEnergyAndWaitsForItsCooldown()
    {
        AttackScene scene = StartBattle();
        Skill(HeroSkill, 51, new skill.magic_item(), cd: 10f, energy: 5);

        // HeroSkill + 1 has no table rows, which gives the Skill error. With energy 0 against the
        // 5 it needs, the known skill gives Energy.
        Assert.Equal(UseSkillError.Skill, scene.TryUseSkill(HeroSkill + 1, 0));
        Assert.Equal(UseSkillError.Energy, scene.TryUseSkill(HeroSkill, 0));
        scene.AddEnergy(5);
        // The scene's FireControlSystem sits on its TmpSkillObj child.
        FireControlSystem fcs = scene.transform.Find("TmpSkillObj").GetComponent<FireControlSystem>();
        Assert.Equal(UseSkillError.None, fcs.GetUseSkillState(HeroSkill));

        // What the focus camera's slide-in calls when it completes.
        fcs.UseSkill(HeroSkill);
        Assert.Equal(UseSkillError.CD, scene.TryUseSkill(HeroSkill, 0));
        // 9.8 s into the 10 s cooldown the skill is still in CD; after 10.1 s it is usable.
        GameHost.Frames(9.8f);
        Assert.Equal(UseSkillError.CD, fcs.GetUseSkillState(HeroSkill));
        GameHost.Frames(0.3f);
        Assert.Equal(UseSkillError.None, fcs.GetUseSkillState(HeroSkill));
    }

    // A killed unit's energy icon flies for 1.7 s (DOTween sequence), then is destroyed and its reward, +50 % killer bonus, is added.
    [Fact]
    public void EnergyIconLandsAfter1_7sAndGrantsTheReward()
    {
        // The gun's energy reward of 10 plus the killer's 50 % bonus gives 15.
        AttackScene scene = StartBattle();
        Cannon gun = AddCannon(Vector3.zero);
        gun.Killer = AddCannon(new Vector3(50, 0, 0));
        gun.Killer.EnergyAddPer = 50;
        GameObject icon = new GameObject("icon", typeof(RectTransform));

        DoTweenManager.Instance.FlyIcons(icon, gun, new Vector2(300, 400));
        GameHost.Frames(1.6f);
        // Compared with != and == as Unity objects, so a destroyed icon equals null.
        Assert.True(icon != null);
        Assert.Equal(0u, scene.EnergyCount);

        GameHost.Frames(0.2f);
        Assert.True(icon == null);
        Assert.Equal(15u, scene.EnergyCount);
    }

    // GameOver's attacker MVP: the plane team whose log value (DamageCount, read by reflection, summed over launches) is best and reaches the threshold.
    [Fact]
    public void GameOverPicksTheAttackerMvpFromThePlaneLogs()
    {
        AttackScene scene = StartBattle();
        // A torpedo base for plane level 6101.
        DataManager.plane_base[61] = new plane.base_item { id = 61, type = (uint)PlaneType.Torpedo };
        for (uint id = 1; id <= 6; id++)
            DataManager.achieve_base[id] = new achieve.base_item { id = id, num = id == 3 ? 100u : 100000u };
        PlaneAttackLog first = new PlaneAttackLog { PlaneLevelId = 6101, LiveCount = 2 };
        first.damageShips[1] = new PlaneAttackLog.Damage { value = 300 };
        PlaneAttackLog again = new PlaneAttackLog { PlaneLevelId = 6101, LiveCount = 1 };
        again.damageCannons[2] = new PlaneAttackLog.Damage { value = 200 };
        PlaneAttackLog other = new PlaneAttackLog { PlaneLevelId = 6102, LiveCount = 3 };
        other.damageShips[1] = new PlaneAttackLog.Damage { value = 400 };
        // Team 1 sums to 300 (ships) + 200 (cannons) = 500 over its two launches; team 2 has 400.
        // Team 1 wins and reaches 100, so the MVP is achievement 3, level 6101, value 500.
        scene.planeLog[1] = new List<PlaneAttackLog> { first, again };
        scene.planeLog[2] = new List<PlaneAttackLog> { other };
        Replay replay = scene.replay;

        scene.GameOver();

        PBFight.message_mvp mvp = replay.FightMessage.result.attacker_mvp;
        Assert.Equal(3u, mvp.typeid);
        Assert.Equal(6101u, mvp.levelid);
        Assert.Equal(500u, mvp.value);
        // No defender logs are set, so there is no defender MVP.
        Assert.Null(replay.FightMessage.result.defencer_mvp);
    }

    // HorizSteer: a DOTween leg, then a legacy clip of curves (an arc to the turn point) whose SteerEnd event (OnAnimation) moves the formation onto the plane.
    [Fact]
    public void FighterTurnsOnAnArcToTheTurnPointAndItsFormationFollows()
    {
        StartBattle();
        BattlePlane plane = AddFighter(new Vector3(0, 0, 20));
        Transform formation = plane.transform.parent;

        // The fighter's formation stands at (0, 0, 20). After 0.5 s of the tween leg the plane is
        // near (0, 0, 25).
        plane.HorizSteer(Vector3.zero, new Vector3(0, 0, 10), 30f, 10f);
        GameHost.Frames(0.5f);
        Assert.True(Vector3.Distance(new Vector3(0, 0, 25), plane.transform.position) < 0.5f);
        Vector3 last = plane.transform.position;
        // Each frame the plane moves under 0.5 units, so the hand-over from the tween to the clip
        // makes no jump; the formation stays put until the SteerEnd event.
        for (float t = 0.5f; t < 2.8f; t += PlayerLoop.FrameDeltaTime)
        {
            PlayerLoop.RunFrame();
            Assert.True(Vector3.Distance(last, plane.transform.position) < 0.5f);
            last = plane.transform.position;
        }
        Assert.Equal(new Vector3(0, 0, 20), formation.position);

        GameHost.Frames(0.5f);
        // Quaternion.Euler(0, 30, 0) turns (0, 0, 20) into (10, 0, 17.32); added to (0, 0, 10)
        // this gives (10, 0, 27.32).
        Vector3 turnPoint = new Vector3(0, 0, 10) + Quaternion.Euler(0, 30, 0) * new Vector3(0, 0, 20);
        Assert.True(Vector3.Distance(turnPoint, formation.position) < 0.3f);
        // Once the formation is moved onto the plane, the plane sits back at its formation's
        // origin.
        Assert.Equal(Vector3.zero, plane.transform.localPosition);
    }
}
