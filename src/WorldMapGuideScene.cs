/*
 * Scripted world map used by the guide, built on guide map data instead of the normal map. After
 * scene load it places two NPC sea-resource objects and the player's ship at constant positions,
 * turns camera control off and tags each object with SceneGuideObject. Other methods add the move
 * target and build the lookup and fight messages for the NPC with object id 3 from local replay
 * data.
 */
using PBCommon;
using PBMap;
using System.IO;
using UnityEngine;
using GalvaTra;
using ProtoBuf;
using PBBattleShip;
using PBFight;
using PBReplay;


public class WorldMapGuideScene : WorldMapScene
{
    private lookup_ack _attackShip2_info = null;

    public WorldMapGuideScene()
    {
        MapData = UnityAllSceneSingleton<CommonConfigManager>.Instance.worldMapGuideData;
    }
    /// <summary>
    /// Lua's onSceneActive runs only when the object goes from inactive to active. Touch listeners
    /// are added or removed on every call, with the scene at priority 2 and the camera control at
    /// 1.
    /// </summary>
    public override void SetActive(bool flag)
    {
        bool oldActive = gameObject.activeSelf;
        gameObject.SetActive(flag);
        if (!oldActive)
        {
            if (flag && GameManager.Instance.LuaMgr != null)
            {
                GameManager.Instance.LuaMgr.CallLuaFunction("onSceneActive", GetType().Name);
            }
        }
        if (flag)
        {
            UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(this, 2);
            UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(SceneCameraControl, 1);
        }
        else
        {
            UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(this);
            UnityAllSceneSingleton<TouchDispatcher>.Instance.RemoveTouchListener(SceneCameraControl);
        }
    }
    public override void Run(float dt)
    {
        base.Run(dt);
    }

    public override void AfterSceneLoad()
    {
        LoadRes();
        LoadMyShip();

        SceneCameraControl.EnableControl = false;
        base.AfterSceneLoad();
    }

    /// <summary>
    /// Object ids 2 and 3 are bound to sea points 1001 and 1002. AttackShip_2 relies on id 3 and
    /// sea point 1002 being the same NPC.
    /// </summary>
    private void LoadRes()
    {
        //加载npc舰船
        object_resource ores1 = new object_resource();
        vector2 pv1 = new vector2();
        pv1.x = ConstTable.GuideScene_Ship_1_Pos.x;
        pv1.y = ConstTable.GuideScene_Ship_1_Pos.y;
        object_base ob1 = new object_base();
        ob1.objectId = 2;
        ob1.type = object_type.ot_seares;
        ob1.pos = pv1;
        ores1.@base = ob1;
        ores1.seapointId = 1001; 
        LoadRes(ores1);
        GameObject go1 = GetWorldMapRes(ob1.objectId).gameObject;
        go1.name = "npc_ship_1";
        var guideObj1 = go1.AddComponent<SceneGuideObject>();

        object_resource ores2 = new object_resource();
        vector2 pv2 = new vector2();
        pv2.x = ConstTable.GuideScene_Ship_2_Pos.x;
        pv2.y = ConstTable.GuideScene_Ship_2_Pos.y;
        object_base ob2 = new object_base();
        ob2.objectId = 3;
        ob2.type = object_type.ot_seares;
        ob2.pos = pv2;
        ores2.@base = ob2;
        ores2.seapointId = 1002; 
        LoadRes(ores2);
        GameObject go2 = GetWorldMapRes(ob2.objectId).gameObject;
        go2.name = "npc_ship_2";
        var guideObj2 = go2.AddComponent<SceneGuideObject>();
    }

    private void LoadMyShip()
    {
        object_player op = new object_player();
        vector2 pv = new vector2();
        pv.x = ConstTable.GuideScene_MyShip_Pos.x;
        pv.y = ConstTable.GuideScene_MyShip_Pos.y;
        object_base ob = new object_base();
        ob.objectId = 1;
        ob.type = object_type.ot_self;
        ob.pos = pv;
        op.@base = ob;
        op.dir = 1;
        op.attack_dis = ConstTable.MyShipAttackDisInGuideScene;
        op.level = 1;
        LoadMyShip(op);
        MyShip.gameObject.AddComponent<SceneGuideObject>();
        MyShip.name = "MyShip";
        // The camera is centred on the guide position and visible blocks are refreshed once the
        // ship exists.
        CameraLookAt(ConstTable.GuideScene_Camera_Pos, true);
        UpdateVisibleBlock();
    }

    /// <summary>
    /// Reuses the TouchEffect object as the target, centred in its guide grid cell. The box
    /// collider on the WorldMapUnit layer lets touches hit it, and the WorldMapUnit carries the
    /// grid position.
    /// </summary>
    public void LoadMoveTargetObject()
    {
        GameObject go = TouchEffect;
        go.transform.parent = _shipLayer;
        go.transform.position = MapData.WorldGrid_To_WorldPositionCenter(ConstTable.GuideScene_MoveTarget_Pos);
        go.name = "move_target";
        go.SetActive(true);

        var guideObj = go.AddComponent<SceneGuideObject>();
        guideObj.size = new Vector2(70,70);

        BoxCollider col = go.AddComponent<BoxCollider>();
        col.size = new Vector3(12, 1, 12);
        go.layer = LayerManager.WorldMapUnit;
        WorldMapUnit unit = go.AddComponent<WorldMapUnit>();
        unit.GridPos = ConstTable.GuideScene_MoveTarget_Pos;
    }

    public override void FixedRun()
    {
        
        this.WorldMapUnitRun<WorldMapShip>(AllMapShips);
        this.WorldMapUnitRun<WorldMapRes>(AllMapRess);
        this.WorldMapUnitRun<WorldMapIsLand>(AllMapIsland);
        base.FixedRun();
    }

    /// <summary>
    /// 假装怪物来攻击
    /// </summary>
    public void AttackShip_2()
    {
        // The message is built once and cached, so later calls send the same object again.
        if (_attackShip2_info == null)
        {
            _attackShip2_info = new lookup_ack();
            WorldMapRes res = GetWorldMapRes(3);
            uint seaLairIndex = DataManager.sea_point[1002].battle;
            // The target home is read from a replay bytes file named by the formation of sea point
            // 1002's NPC home. When the file is missing or empty, target stays unset and the
            // message is still sent.
            string filePath = string.Format("Data/GuideReplay/{0}.bytes", DataManager.npc_home[seaLairIndex].formation);
            byte[] fileData = UnityAllSceneSingleton<ResourcesManager>.Instance.GetFileData(filePath);
            if (fileData != null && fileData.Length > 0)
            {
                MemoryStream fileMS = new MemoryStream(fileData);
                _attackShip2_info.target = Serializer.Deserialize<home_info>(fileMS);
                fileMS.Close();
            }
            _attackShip2_info.ret = PBRetCode.ret_code.er_none;
            _attackShip2_info.objectId = 3;
            _attackShip2_info.objectLevel = 1;
            _attackShip2_info.objType = object_type.ot_seares;
            _attackShip2_info.cfgId = seaLairIndex;
            _attackShip2_info.cost = new item_info();
            _attackShip2_info.cost.itemId = 2;
            
        }
        GameManager.Instance.NetConnector.Send(_attackShip2_info);
    }

    public void FightShip_2()
    {
        fight_ack ack = new fight_ack();
        if (ack != null)
        {
            ack.fightId = 0;
            ack.ret = PBRetCode.ret_code.er_none;
            GameManager.Instance.NetConnector.Send(ack);
        }
    }

    /// <summary>
    /// On regaining focus while the ship is moving along a path, the path to its last waypoint is
    /// redrawn and client-side movement restarts from the stored tick.
    /// </summary>
    void OnApplicationFocus(bool Focus)
    {
        if (Focus && MyShip!=null && MyShip.Path.Count > 0 && MyShip.State == WorldMapShip.ActionState.Move && MyShip.ShipData != null && MyShip.ShipData.info != null)
        {
            var tick = MyShip.ShipData.info.tick;
            var dest = MyShip.Path[MyShip.Path.Count - 1];
            MyShip.ShowPath(dest);
            MyShip.DoMove_Client(tick);
        }
    }
}
