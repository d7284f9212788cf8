/*
 * Runs the factory scene that shows one ship or one plane for viewing, built on BattleScene.
 * Loading is asynchronous: OnLoadScene starts LoadSceneAsync, which finds the ship and plane
 * layers, and AfterSceneLoad then calls DisplayShip, so those layers must exist before DisplayShip
 * or DisplayPlane run. The two Display methods swap the active layer and SceneCameraControl, and
 * ShowUnitByID sends ids to ShowNextShip or ShowNextPlane to match. Swipes in ship view are queued
 * as +1/-1 steps in swipeCountList and used up one per FixedRun to turn the camera, while
 * On_TouchUp decides whether a touch ends a gesture or hides the UI.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;
using System;
using System.Linq;
using PBBattle;

public class FactoryScene : BattleScene
{
    /// <summary>
    /// 移动端界面资源结构体
    /// </summary>
    public struct hideUIFactor
    {
        public string uiName;           //ui名称，需要和预设中名称对应
        public bool isAct;              //是否开启，不像创建ui时参数名称
        public uint type;               //2为航母，1为战列舰，0为飞机
        public bool isAircraft;         //判断是否飞机工厂，辅助判断移动端飞机工厂与舰船工厂索引类型不同
    }

	/// <summary>
	/// Set by On_SwipeStart and cleared in On_TouchUp, so the touch-up that ends a swipe does not
	/// also hide the UI.
	/// </summary>
	private bool isSwiping;
    private BattleShip _currentShip;
    private ShownPlane _currentPlane;

    public UILuaBridge luaBridge;
    private GameObject _PlaneLayer;
    private GameObject _ShipLayer;
    private Transform _Normal_Plane_Top;
    private uint _uuid;
    private uint showId;

    /// <summary>
    /// Read position in swipeCountList; FixedRun advances it and sets it back to zero once the
    /// queue is used up.
    /// </summary>
    int index;

    /// <summary>
    /// Only type and uiName are set here; type tells On_TouchUp whether ship view (1) or plane view
    /// (0) is active.
    /// </summary>
    private hideUIFactor hide;

    /// <summary>
    /// Counts touch-ups during a twist or swipe; the same counter serves both view branches of
    /// On_TouchUp.
    /// </summary>
    int num;

    /// <summary>
    /// Each queued step turns the camera by plus or minus this amount.
    /// </summary>
    private float rotateSpeed = 3.5f;
    /// <summary>
    /// Swipe length is divided by this only to get a sign; the step count comes from dividing the
    /// length by 10.
    /// </summary>
    private float swipeDistance = 20f;
    private bool _DisplayShip = true;
    private List<int> swipeCountList = new List<int>();

    public BattleShip CurrentShip
    {
        get
        {
            return _currentShip;
        }
        set
        {
            _currentShip = value;
        }
    }

    public ShownPlane CurrentPlane
    {
        get
        {
            return _currentPlane;
        }
        set
        {
            _currentPlane = value;
        }
    }

    public void SetCurShipUUID(uint uuid)
    {
        _uuid = uuid;
    }

    protected override void OnInit()
    {
        // Creates the MapScene singleton that LoadSceneAsync and SetActive use later.
        UnityAllSceneSingleton<MapScene>.Create();
    }



    protected override bool OnLoadScene()
    {
        StartCoroutine(LoadSceneAsync());
        // Returns false because loading finishes in the coroutine, which sets LoadSync when it is
        // done.
        return false;
    }

    private void SetCameraMask( GameObject parent ) {
        if ( parent != null ) {
            // The true argument includes inactive children, so cameras in a hidden layer are
            // masked too.
            var camera = parent.GetComponentsInChildren<Camera>(true);
            foreach ( var item in camera ) {
                item.cullingMask &= ~( LayerManager.UIMask | LayerManager.UIOutMask );    //屏蔽2d的显示层级
            }
        }
    }

    private IEnumerator LoadSceneAsync()
    {
        UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(80, 100);
        UnityAllSceneSingleton<MapScene>.Instance.LoadBaseScene("new_chuanwu", gameObject);

        // Waits one frame after loading the base scene, before looking up its child layers.
        yield return null;

        _ShipLayer = transform.GetChild(0).FindChild("ShipViewLayer").gameObject;
        _PlaneLayer = transform.GetChild(0).FindChild("PlanViewLayer").gameObject;
        SetCameraMask( _ShipLayer );
        SetCameraMask( _PlaneLayer );

        _Normal_Plane_Top = _PlaneLayer.transform.FindChild("Normal_Plane_Top");
        // Passes the ship layer to the base class's field, apart from the GameObject kept here.
        _shipLayer = _ShipLayer.transform;
        LoadSync = true;
        UnityAllSceneSingleton<ResourcesManager>.Instance.RemoveAllUnusedAssets();
        UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(100, 100);
        yield return null;



    }

    public override void AfterSceneLoad()
    {
        // Picks ship view and its camera before the base class runs, so SceneCameraControl is set
        // by then.
        DisplayShip();
        base.AfterSceneLoad();
		this.DontDestroyOnLoad();                //场景不被切换删除掉
	}

    protected override void OnUnload()
    {
        if (swipeCountList != null)
        {
            swipeCountList.Clear();
        }
        // Detaches from the parent before the base unload runs.
        transform.parent = null;
        base.OnUnload();

    }

    public override void OnDelete()
    {
        if (_currentShip != null)
        {
            // RemoveShip handles the ship; the plane is deleted directly and its reference cleared
            // so FixedRun stops ticking it.
            RemoveShip(_currentShip);
        }

        if (_currentPlane != null)
        {
            _currentPlane.DeleteThis();
            _currentPlane = null;
        }
    }

    public void DisplayShip()
    {
        hide.type = 1;
        hide.uiName = "UIFactory";
        _DisplayShip = true;
        _ShipLayer.SetActive(true);
        _PlaneLayer.SetActive(false);
        // Every camera call that follows goes to the active layer's CameraControl, so this must be
        // swapped along with the layers.
        SceneCameraControl = _ShipLayer.GetComponentInChildren<CameraControl>();
    }

    public void DisplayPlane()
    {
        hide.type = 0;
        hide.uiName = "UIAircraftFactory";
        _DisplayShip = false;
        _ShipLayer.SetActive(false);
        _PlaneLayer.SetActive(true);
        SceneCameraControl = _PlaneLayer.GetComponentInChildren<CameraControl>();
    }

    protected PBCommon.ship_info GetShipData(uint id)
    {
        if (GalvaTra.Singleton<MainCharacter>.Instance.homeInfo != null)
        {
            var home = GalvaTra.Singleton<MainCharacter>.Instance.homeInfo;
            // List.Find gives null when no ship matches, as when home info is missing.
            var ship = home.ships.Find((PBCommon.ship_info info) => { return info.id == id; });
            return ship;
        }
        return null;
    }

    /// <summary>
    /// 升级和加点
    /// </summary>
    /// <param name="levelupid"></param>
    private void ShowNextShip(uint levelupid)
    {
        SceneCameraControl.ResetRotate();
        if (_currentShip != null)
        {
            RemoveShip(_currentShip);
        }
        // Type 1 entries are built as an aircraft carrier and all other types as a battleship.
        uint levelupType = DataManager.battleship_model_levelup[levelupid].type;
        if (levelupType == 1)
        {
            var nowAirID = Singleton<MainCharacter>.Instance.homeInfo.airship.shipInfo.id;
            PBCommon.airship_info shipInfo = null;
            // Only the carrier the player owns reuses the home record; any other id gets a bare
            // record that carries only the id.
            if (levelupid != nowAirID)
            {
                shipInfo = new PBCommon.airship_info();
                shipInfo.shipInfo = new PBCommon.ship_info();
                shipInfo.shipInfo.id = levelupid;
            }
            else
            {
                shipInfo = Singleton<MainCharacter>.Instance.homeInfo.airship;
            }
            // In the reuse branch the null position is written onto the object held in the home
            // data.
            shipInfo.shipInfo.pos = null; //不需要坐标

            _currentShip = AddAirCraftCarrier(shipInfo);
        }
        else
        {
            // A ship the player owns uses its stored data; otherwise a record holding only the id
            // is made so the model can still be shown.
            PBCommon.ship_info shipInfo = GetShipData(levelupid);
            if (shipInfo == null)
            {
                shipInfo = new PBCommon.ship_info();
                shipInfo.id = levelupid;
                shipInfo.pos = null; //不需要坐标
            }
            else
            {
                shipInfo.pos = null; //不需要坐标
            }
            _currentShip = AddBattleShip(shipInfo);
        }


        // The hull gets the display material while each cannon is set back to the normal one, and
        // animation is stopped so the model stays still.
        _currentShip.SetMaterial(MaterialType.Shown, true);
        for (int i = 0; i < _currentShip.AllCannon.Count; ++i)
        {
            _currentShip.AllCannon[i].SetMaterial(MaterialType.Normal, true);
        }
        _currentShip.StopEntityAnimation();
        UseShipCamera(null, _currentShip.BaseData.id, 1);

    }
    /// <summary>
    /// 切换船的观察视角
    /// </summary>
    public Tweener UseShipCamera(Transform parent, uint id, float time = 1)
    {

        // Camera settings are found in two steps: ship base type selects a camera_ship row, whose
        // look value keys camera_base.
        uint type = DataManager.battleship_ship_base[id].type;
        var camera_ship = DataManager.camera_ship[type];

        uint camera_second_key = camera_ship.look;

        // Running tweens and camera animation are stopped and the control's local pose reset, so
        // the new tweens start from a known state.
        SceneCameraControl.cameraAxisT.transform.DOKill();
        SceneCameraControl.StopAnimation();
        SceneCameraControl.transform.localPosition = Vector3.zero;
        SceneCameraControl.transform.localEulerAngles = Vector3.zero;

        var item = DataManager.camera_base[camera_second_key];
        SceneCameraControl.MinR = item.radiusA;
        SceneCameraControl.MaxR = item.radiusB;

        // The camera orbits the origin at its current angle; only the height comes from the
        // table's position entry.
        SceneCameraControl.LookAtPoint = new Vector3(0f, 0f, 0f);
        Vector3 target = SceneCameraControl.GetCameraAroundPosition(SceneCameraControl.CurrentAngle);
        target.y = StringParser.ParseVector3(item.position).y;

        Quaternion localRotation = Quaternion.LookRotation(SceneCameraControl.LookAtPoint - target);

        //缓动轴的方向
        SceneCameraControl.cameraAxisT.DOLocalRotate(localRotation.eulerAngles, time).SetEase(Ease.OutQuad);

        //缓动缩放
        Vector3 scale = StringParser.ParseVector3(item.scale);
        Camera camera_comp = SceneCameraControl.cameraT.GetComponent<Camera>();

        // A table FOV of zero means leave the field of view as it is, and no tween starts when it
        // already matches.
        if (item.FOV != 0 && item.FOV != camera_comp.fieldOfView)
        {
            DG.Tweening.DOTween.To(() => camera_comp.fieldOfView, (value) => { camera_comp.fieldOfView = value; }, item.FOV, time).SetEase(Ease.OutQuad);
        }


        SceneCameraControl.cameraAxisT.DOScale(scale, time).SetEase(Ease.OutQuad);

        //缓动摄像机的位置
        return SceneCameraControl.cameraAxisT.DOLocalMove(target, time).SetEase(Ease.OutQuad);

    }

    public uint getShowId()
    {
        return showId;
    }

    /// <summary>
    /// 显示工厂上飞机
    /// </summary>
    /// <param name="planeID"></param>
    public void ShowNextPlane(uint planeID)
    {
        showId = planeID;
        CameraControl camera_control = SceneCameraControl;

        if (_currentPlane != null)
        {
            // The camera control is moved back under the plane layer before the old plane is
            // deleted, so it is no longer under the plane's parent.
            camera_control.transform.parent = _PlaneLayer.transform;
            camera_control.transform.position = Vector3.zero;
            _currentPlane.DeleteThis();
            _currentPlane = null;
        }

        Transform isSpin = _Normal_Plane_Top.FindChild("SpinLayer");

        // These four ids are placed under the non-spinning layer; every other plane goes under the
        // spinning one.
        switch ( planeID ) {
            case 401:         //王子
            case 1401:        //天兵
            case 1501:        //大将
            case 1901:        //神龙
                isSpin = _Normal_Plane_Top.FindChild( "NoneSpinLayer" );
                break;
            default:
                break;
        }
        PBAttack.working_plane_data working_plane = new PBAttack.working_plane_data();
        working_plane.level_id = planeID;
        _currentPlane = AddBattleUnit<ShownPlane>(isSpin);
        _currentPlane.LoadUnit(working_plane);
        _currentPlane.SetMaterial(MaterialType.Shown, true);

        // After loading, the camera control is moved under the plane root and centred there.
        camera_control.transform.parent = _Normal_Plane_Top;
        camera_control.transform.localPosition = Vector3.zero;

        for (int i = 0; i < camera_control.transform.childCount; i++)
        {
            Transform cameraItem = camera_control.transform.GetChild(i);
            // Only the child camera whose name equals the plane's shown_camera is turned on, and
            // it is aimed at the layer holding the plane.
            if (cameraItem.name == _currentPlane.base_data.shown_camera)
            {
                cameraItem.gameObject.SetActive(true);
                CameraWalkingAround e= cameraItem.GetComponent<CameraWalkingAround>();
               
                e.LookAtObject = isSpin;
            }
            else
            {
                cameraItem.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示飞机涂装
    /// </summary>
    /// <param name="path">资源路径</param>
    public void ShowSkin(string path)
    {
        // A null path is skipped; a plane must already be shown or the call has no target.
        if (path != null)
        {
            _currentPlane.SetDisplayTexture(path);
        }
    }

    public void ShowUnitByID(uint levelupid)
    {
        if (_DisplayShip)
        {
            ShowNextShip(levelupid);
        }
        else
        {
            ShowNextPlane(levelupid);
        }
    }

    /// <summary>
    /// 进入战场
    /// </summary>
    public void GoBattle()
    {
        UnityAllSceneSingleton<SceneManager>.Instance.HomeEditorStatus = EditorStatus.Editor;
        UnityAllSceneSingleton<SceneManager>.Instance.CurShipUuid = _uuid;

        // Status and uuid are stored either way, but the scene changes to Home only for a nonzero
        // uuid, and zero is the value before SetCurShipUUID is called.
        if (_uuid > 0)
        {
            UnityAllSceneSingleton<SceneManager>.Instance.SetNextScene(SceneID.Home);
        }
    }

    public override void FixedRun()
    {
        base.FixedRun();
        if (_currentPlane != null)
        {
            _currentPlane.FixedRun();
        }
        // One queued step is used each fixed tick; for example three +1 entries turn the camera by
        // 3.5 on each of three ticks, 10.5 in all, and the fourth tick clears the queue.
        if (swipeCountList.Count > 0)
        {
            if (index >= swipeCountList.Count)
            {
                swipeCountList.Clear();
                index = 0;
                return;
            }
            SceneCameraControl.RotateAround(swipeCountList[index] * rotateSpeed);
            index++;
        }
    }

    public override void SetActive(bool flag)
    {
        if (flag)
        {
            // On activation the baked lighting and the LightingSetttings component on this object
            // are applied before the base class activates it.
            UnityAllSceneSingleton<MapScene>.Instance.LoadBakeInfo("new_chuanwu");
            GetComponent<LightingSetttings>().Apply();
        }
        base.SetActive(flag);
        if (flag)
            System.GC.Collect();
    }

    public override bool On_TouchStart(Gesture gesture)
    {
        return false;
    }
    public override bool On_TouchUp(Gesture gesture)
    {
        // In ship view a camera twist uses up touch-ups, and only every second one ends the twist
        // and the swipe; a plain swipe ends on its first touch-up.
        if (hide.type == 1)
        {
            if (SceneCameraControl != null && SceneCameraControl.IsTwist == true)
            {
                num++;
                if (num >= 2)
                {
                    num = 0;
                    SceneCameraControl.IsTwist = false;
                    isSwiping = false;
                }
                return true;
            }
            if (isSwiping == true)
            {
                isSwiping = false;
                return true;
            }
        }
        else if (isSwiping == true)
        {
            num++;
            if (num >= 2)
            {
                num = 0;
                isSwiping = false;
                return true;
            }
            return true;
        }

        // Only a touch-up outside any gesture reaches the Lua hideUI call; every path returns
        // true.
        if (UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
        {
            UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.CallLuaFunction("hideUI");
        }
        return true;
    }

    public override bool On_SwipeStart(Gesture gesture)
    {
        isSwiping = true;
        // Returns false so the start of a swipe is not used up here.
        return false;
    }

    public override bool On_Swipe(Gesture gesture)
    { 
        Vector3 endP = (Vector3)gesture.position;
        // The previous point is rebuilt from this frame's delta, so each call handles only the
        // latest movement.
        Vector3 startP = (Vector3)(gesture.position - gesture.deltaPosition);
        if (_DisplayShip)
        {
            // Plane view still counts as swiping for On_TouchUp but does not turn the camera.
            setRotateData(startP, endP);
        }
        return true;
    }
    private void setRotateData(Vector3 start, Vector3 end)
    {
        float length = Vector3.Distance(end, start);

        float time = length / swipeDistance;
        // A zero-length movement adds nothing to the queue.
        if (time <= 0)
        {
            return;
        }
        if (end.x < start.x)
        {
            time = -time;
        }
        // One step is queued per 10 units of length, and at least one; a 35-unit rightward move
        // gives time 1.75 and three +1 steps.
        int num = Mathf.FloorToInt(length / 10);
        if (num > 0)
        {
            for (int i = 0; i < num; i++)
            {
                setSwipeCountList(time);
            }
        }
        else
        {
            setSwipeCountList(time);
        }
    }

    private void setSwipeCountList(float time)
    {
        if (time != 0)
        {
            if (time > 0)
            {
                // A change of direction drops the queued opposite steps, so the camera reverses at
                // once instead of finishing the old turn.
                if (swipeCountList.Count != 0 && swipeCountList[swipeCountList.Count - 1] < 0)
                {
                    swipeCountList.Clear();
                }
                swipeCountList.Add(1);
            }
            else
            {
                if (swipeCountList.Count != 0 && swipeCountList[swipeCountList.Count - 1] > 0)
                {
                    swipeCountList.Clear();
                }
                swipeCountList.Add(-1);
            }
        }
    }
    public override bool On_SwipeEnd(Gesture gesture)
    {
        // Calls ResetRotate on the camera control when the swipe ends and returns false so the
        // event is not used up.
        SceneCameraControl.ResetRotate();
        return false;
    }
}
