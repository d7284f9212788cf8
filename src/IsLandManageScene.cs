/*
 * Island formation scene built on the ship formation editor. It reads the target island from
 * MapHandler.attack_info, sets sceneMapID from the island's config id in OnInit before the base
 * call, and CreateMapLayer reads that id to pick the map. Loading runs in a coroutine that sets up
 * the camera, lightmap and ships. SaveShipFormation sends the edited layout to the server, and
 * UpdateShipFormation copies the scene ships back into HomeInfo.
 */
using System.Collections;
using PBCommon;
using PBMap;
using GalvaTra;
using System.Collections.Generic;
using UnityEngine;

public class IsLandManageScene : ShipFormationEditorScene
{
    //地图ID
    public uint sceneMapID;

    protected override void CreateMapLayer()
    {
        //创建地图
        if (sceneMapID != 0)
            _mapLayer = MapManager.Instance.CreateAttackMap(sceneMapID).transform;
        else
            _mapLayer = MapManager.Instance.CreateAttackMap().transform;
        base.CreateMapLayer();
    }

    protected override void OnInit()
    {
        PBMap.lookup_ack info = GameManager.Instance.MapHandler.attack_info;
        HomeInfo = info.target;
        // Only island objects with a non-zero config id get a specific map.
        if (info.cfgId != 0 && info.objType == PBMap.object_type.ot_island)
        {
            sceneMapID = DataManager.GetIslandMapID(info.cfgId);
        }
        base.OnInit();
    }

    protected override void BeforeSceneLoad()
    {
        HomeInfo = GameManager.Instance.MapHandler.attack_info.target;
        base.BeforeSceneLoad();
    }

    //直接协成处理
    protected override bool OnLoadScene()
    {
        // Returns false and loads through the coroutine, which sets LoadSync when done.
        StartCoroutine(LoadSceneAsync());
        return false;
    }

    protected override void OnUnload()
    {
        RemoveAllShip();
        base.OnUnload();
    }

    public override void SaveShipFormation()
    {
        // Ships are formatted before their positions are read. Each ship's position is its
        // parent's local position; ships owned by other players go into osets with their owner id,
        // and the rest go into mysets under the current user id.
        _shipFormation.FormatCurrentShip();
        island_fmt_set_req req = new island_fmt_set_req();
        req.objectId = GameManager.Instance.MapHandler.attack_info.objectId;
        req.sets = new island_fmt_infos();
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            var ship = _sceneShips[i];
            island_set_info ss = new island_set_info();
            ss.uuid = ship.ShipData.uuid;
            ss.pos = SceneUtility.ToVector3(ship.transform.parent.localPosition);
            if (ship.IsOtherShip())
            {
                ss.playerId = ship.OtherShipData.playerId;
                req.sets.osets.Add(ss);
            }
            else
            {
                ss.playerId = (uint)MainCharacter.Instance.userInfo.userId;
                req.sets.mysets.Add(ss);
            }
        }
        GameManager.Instance.NetConnector.Send(req, false);
        if (_luaBridge)
        {
            _luaBridge.Invoke("CloseUnitPanel");
        }
        base.SaveShipFormation();
    }

    //由服务器来更新
    public void UpdateShipFormation()
    {
        // Rebuilds HomeInfo from the ships now in the scene: the carrier becomes airship, the
        // player's own ships refill ships, and other players' ship ids are collected.
        List<uint> oships = new List<uint>();
        //同步数据
        HomeInfo.ships.Clear();
        for (int i = 0; i < _sceneShips.Count; ++i)
        {
            BattleShip ship = _sceneShips[i];
            if (ship.IsAircraftCarrier())
            {
                HomeInfo.airship = (ship as AircraftCarrier).AircraftCarrierData;
            }
            else if (ship.IsOtherShip())
            {
                oships.Add(ship.ThisID);
            }
            else
            {
                HomeInfo.ships.Add(ship.ShipData);
            }
            ship.ShipData.pos = SceneUtility.ToVector3(ship.transform.parent.localPosition);
        }
        for (int i = 0; i < HomeInfo.oships.Count; ++i)
        {
            ship_other_info info = HomeInfo.oships[i];
            // List.Find returns 0 when no id matches, so fmt is true only when a non-zero matching
            // uuid is present in the scene.
            info.fmt = oships.Find(o => o == info.ship.uuid) != 0;
        }
    }

    private IEnumerator LoadSceneAsync()
    {
        InitShipFormationEditor(transform);

        //相机控制器
        var cameraCtrl = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/ScriptConfig/CameraControlAttack.prefab");
        SceneCameraControl = cameraCtrl.GetComponent<CameraControl>();
        //取消这两层的显示
        var sceneCamera = SceneCameraControl.cameraT.GetComponent<Camera>();
        // Removes the two UI layers from the scene camera's culling mask so it does not draw them.
        sceneCamera.cullingMask = sceneCamera.cullingMask & ~(LayerManager.UIMask | LayerManager.UIOutMask);

        UseSceneCamera(null, "main", 1);
        SceneManager.Instance.UpdateLoadingState(20, 100);
        yield return null;

        MapScene.Instance.LoadBakeInfo("HomeSceneLightMap");
        SceneManager.Instance.UpdateLoadingState(40, 100);
        yield return null;

        // Ship loading starts without being awaited, so progress reaches 100 and LoadSync is set
        // before the ships finish loading.
        StartCoroutine(LoadShipFormation());
        SceneManager.Instance.UpdateLoadingState(100, 100);
        LoadSync = true;
        yield return null;
    }
}
