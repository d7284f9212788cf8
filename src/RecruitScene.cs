/*
 * Runs a three-box recruit presentation and then shows the recruited ship or plane. Activating the
 * scene loads a base scene for the recruit type and collects three box transforms. It then chains
 * "Down" drops from the third box to the first, and drop particles whose timer callback restores
 * the box UI and enables touches. A tap records selectType and asks Lua for a message panel;
 * BeginToMoveBoxes then tweens the chosen box to the open point, which triggers the open
 * animation, the open particles and finally continuous unit rotation. The flags isParticalsEnd,
 * endMove and canTouchBox gate input, and parIndex tells OnTimeEnd which particle finished.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Experimental.Director;
using UnityEngine.UI;
using GalvaTra;

public class RecruitScene : BattleScene, AnimationEventHandler, TimeEventHandler
{
    /// <summary>
    /// Ship built by ShowShipById; ResetScene and OnDelete pass it to RemoveShip.
    /// </summary>
    private BattleShip _currentShip;
    /// <summary>
    /// Plane built by ShowPlaneById; it is advanced in FixedRun and deleted and nulled by
    /// ResetScene and OnDelete.
    /// </summary>
    private ShownPlane _currentPlane;
    /// <summary>
    /// Empty child named "PlaneLayer" created in CreateMapLayer, used as the parent of shown
    /// planes.
    /// </summary>
    private Transform  _planeLayer;
    /// <summary>
    /// Camera rig loaded in OnLoadScene; its Camera turns tap positions into rays.
    /// </summary>
    private Transform  _cameraControl;
    /// <summary>
    /// Box number 1 to 3 from the last tap; code reads boxList[selectType - 1] and builds child
    /// names such as "baoxiang_0" + selectType.
    /// </summary>
    private int selectType;
    private GameObject PlaneLayer;
    private GameObject ShipLayer;
    /// <summary>
    /// Delay in seconds after the open particles end before RotatedUint runs each fixed step.
    /// </summary>
    private float rotateTime;
    /// <summary>
    /// Id passed to ShowUnitById, sent to the ship or plane builder chosen by the display flags.
    /// </summary>
    private uint  recruitId;
    public RecruitScene()
    {
        ID = SceneID.Recruit;
    }
    protected override void OnInit()
    {
        // MapScene must exist before ShowScene calls LoadBaseScene on it.
        UnityAllSceneSingleton<MapScene>.Create();
        DontDestroyOnLoad();
        base.OnInit();
    }
    protected override bool OnLoadScene()
    {
        // Loaded under this object so the camera rig is unloaded with the scene.
        _cameraControl = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(this.gameObject, "Prefabs/ScriptConfig/baoxiang_camera.prefab", true).transform;
        return true;
    }

    /// <summary>
    /// Type 1 and type 2 each load their own base scene and box root. Any other type loads nothing
    /// and searches paths built from an empty root. The showbox guard makes repeat calls no-ops
    /// until SetActive(true) clears it.
    /// </summary>
    public void ShowScene(int type)
    { 
        if (showbox)
            return;
        showbox = true;
        string boxRoot = string.Empty;
        if (type == 1)
        {
            UnityAllSceneSingleton<MapScene>.Instance.LoadBaseScene("new_recruit", gameObject);
            boxRoot = "baoxiang";
        }
        else if (type == 2)
        {
            UnityAllSceneSingleton<MapScene>.Instance.LoadBaseScene("new_recruit_ship", gameObject);
            boxRoot = "baoxiang_Ship";
        }
        // boxList is cleared, but list_baoxiangPos only grows, so positions from the first call
        // stay at indices 0 to 2 and are the ones ShowDefaultScene restores.
        boxList.Clear();
        // i runs 1 to 3, giving box_01, box_02 and box_03 at boxList indices 0 to 2.
        for (int i = 1; i < 4; i++)
        {
            string boxPath = boxRoot + "/box_0" + i;
            Transform box = transform.FindChild(boxPath);
            list_baoxiangPos.Add(box.localPosition);
            if (GuideObject.EnableGuide)
            {
                SceneGuideObject guide = box.gameObject.AddComponent<SceneGuideObject>();
                guide.offset.x = 10f;
                guide.offset.y = 10f;
                guide.size.x = 150f;
                guide.size.y = 90f;
            }
            boxList.Add(box);
        }
        // World point that the chosen box tweens to in the OnTouch methods.
        pos_openBox = transform.FindChild(boxRoot + "/openPos").transform.position;
    }
    
    /// <summary>
    /// Activation rebuilds the box scene from scratch: showbox is cleared so ShowScene reloads, and
    /// isAfterSceneLoad makes the coming drop sequence call AddOverheadInfo on all three boxes.
    /// Deactivation unloads the loaded roots.
    /// </summary>
    public override void SetActive(bool flag)
    {
        base.SetActive(flag);
        if (flag)
        {
            isAfterSceneLoad = true;
            showbox = false;
            ShowScene(Singleton<MainCharacter>.Instance.recruitType);
            ShowDefaultScene();
            GetComponent<LightingSetttings>().Apply();
        }
        else
        {
            DeleteResource();
        }
    }
    /// <summary>
    /// Either root may be absent, depending on which recruit type was loaded, so each is checked.
    /// The light object is unloaded unconditionally.
    /// </summary>
    public void DeleteResource()
    {
        if (transform.Find("baoxiang_Ship"))
        {
            ResourcesManager.UnloadGameObject(transform.Find("baoxiang_Ship").gameObject);
        }
        if (transform.Find("baoxiang"))
        {
            ResourcesManager.UnloadGameObject(transform.Find("baoxiang").gameObject);
        }
        ResourcesManager.UnloadGameObject(transform.Find("light_baoxiang 1").gameObject);
    }
    /// <summary>
    /// False while drop or open particles play; On_SimpleTap ignores taps and ShowNextItem does
    /// nothing until OnTimeEnd sets it back.
    /// </summary>
    public bool isParticalsEnd = true;
    /// <summary>
    /// Spawns one drop particle under the landed box and keeps it in listBoxPaiticals for
    /// ResetDropBoxPartials. If the prefab has a UnitTimeCallBack, OnTimeEnd is routed here with
    /// parIndex set to dropBox.
    /// </summary>
    public void ShowDropBoxParticals(Transform tran)
    {
        isParticalsEnd = false;
        GameObject obj = UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Effects/Home/Recruit_Eff_Down_Box.prefab", Vector3.zero, default(Quaternion), GameObjectType.GOT_NULL);


        obj.transform.SetParent(tran);
        obj.transform.position = tran.position;
        listBoxPaiticals.Add(obj);
        UnitTimeCallBack unitCor = obj.GetComponent<UnitTimeCallBack>();
        if (unitCor)
        {
            unitCor.EventHandler = this;
            parIndex = ParticalIndex.dropBox;
        }
    }
    /// <summary>
    /// Tells OnTimeEnd whether the drop or the open particles ended; set only when the spawned
    /// prefab has a UnitTimeCallBack.
    /// </summary>
    private ParticalIndex parIndex;
    /// <summary>
    /// Timer callback from particle prefabs. Each box drop spawns particles, but the drop branch
    /// acts only once isShowingBoxNum is -1, after the last box has landed. The trailing
    /// canTouchBox and OnActiveEventSystem lines run on every call.
    /// </summary>
    public void OnTimeEnd()
    {
        switch (parIndex) {
            case ParticalIndex.dropBox:
                if (isShowingBoxNum == -1)
                {
                    for(int i = 0; i < boxList.Count ; i++)
                    {
                        // Stops each box's first child animator and snaps it to the box origin, so
                        // the dropped box rests at its final place.
                        Transform tran = boxList[i].GetChild(0);

                        Animator animator = tran.GetComponent<Animator>();
                        ((DirectorPlayer)animator).Stop();
                        tran.localPosition = new Vector3(0, 0, 0);
                    }
                    ResetDropBoxPartials();
                    // On the first run after activation or scene load, Lua adds overhead info to
                    // every box. Later runs rebuild it only for box_03, whose UI objects
                    // HideHeaderUI destroyed, and simply reactivate the hidden UI on the other two
                    // boxes.
                    if (isAfterSceneLoad)
                    {
                        isAfterSceneLoad = false;
                        for (int i = 0; i < boxList.Count; i++)
                        {
                            if (_luaBridge)
                            {
                                _luaBridge.Invoke("AddOverheadInfo", boxList[i]);
                            }
                        }
                        setTextCDTimg();
                    }
                    else
                    {
                        for (int i = 0; i < boxList.Count; i++)
                        {
                            if (boxList[i].name == "box_03")
                            {
                                if (_luaBridge)
                                {
                                    _luaBridge.Invoke("AddOverheadInfo", boxList[i]);
                                }
                            }
                            else
                            {
                                boxList[i].FindChild("UIConsumeInfo").gameObject.SetActive(true);
                                boxList[i].FindChild("UIConsumeHeader").gameObject.SetActive(true);
                            }
                        }
                        setTextCDTimg();
                    }
                    isParticalsEnd = true;
                }
            break;
            case ParticalIndex.openBox:
                // Open sequence finished: taps are allowed again, Lua shows the unit info, and the
                // rotation timer starts counting from now for FixedRun.
                boxOpen = false;
                isParticalsEnd = true;
                endMove = true;
                if (UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
                {
                    UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.CallLuaFunction("RecruitUintInfo");
                }
                _startRotateTime = Time.time;
                rotating = true;
            break;
        }
        canTouchBox = true;
        if (_luaBridge != null)
        {
            _luaBridge.Invoke("OnActiveEventSystem", true);
        }
    }


    private bool showbox = false;
    private bool boxOpen = false;


    private List<Vector3> list_baoxiangPos = new List<Vector3>();
    public bool canTouchBox = false;

    private Transform dropingBox;
    private Vector3 pos_openBox = Vector3.zero;

    private float _startRotateTime;
    private bool rotating = false;
    /// <summary>
    /// Disables the event system and touches, then starts the drop chain from boxList[2];
    /// OnAnimationEnd continues it with boxList[1] and boxList[0].
    /// </summary>
    public void ShowDropBoxAnimation()
    {
        if (_luaBridge != null)
        {
            _luaBridge.Invoke("OnActiveEventSystem", false);
        }
        canTouchBox = false;
        GameObject dropbox0 = boxList[2].gameObject;
        ShowAnimation(dropbox0, 2);
    }
    /// <summary>
    /// Drop-chain cursor. ShowAnimation maps num 2 to 1, num 1 to 0 and num 0 to -1, and
    /// OnAnimationEnd uses it as the next boxList index, with -1 meaning the chain is done. Trace:
    /// num 2 animates baoxiang_03 and leaves 1, then boxList[1] animates baoxiang_02 and leaves 0,
    /// then boxList[0] animates baoxiang_01 and leaves -1.
    /// </summary>
    private int isShowingBoxNum = 1;
    public void ShowAnimation(GameObject obj,int num)
    {
        if(num == 1)
        {
            isShowingBoxNum = 0;
        }else if(num == 2)
        {
            isShowingBoxNum = 1;
        }
        else if (num == 0)
        {
            isShowingBoxNum = -1;
        }
        obj.SetActive(true);
        dropingBox = obj.transform;
        // Child names are 1-based: num 0 selects "baoxiang_01".
        string boxname = "baoxiang_0" + (num + 1);
        Transform tran =(obj.transform.FindChild(boxname));
        Animator animator = tran.GetComponent<Animator>();
       // Rebind resets the animator so "Down" replays from its start on each drop.
       animator.Rebind();
         animator.Play("Down");
        UnityAllSceneSingleton<SoundManager>.Instance.PlayEffect(33u, 0f, false);
        UnitAnimation e = tran.GetComponent<UnitAnimation>();
        if (e)
        {
            e.EventHandler = this;
        }
    }
    private Transform itemTran;
    public bool itemAnimationEnd = true;
    /// <summary>
    /// Dispatches animation events by name. "Down" spawns particles and drops the next box. "Open"
    /// swaps in the open particles. "ItemEnd" settles the item into its idle loop.
    /// </summary>
    public void OnAnimationEnd(string strParam)
    {
        if (strParam == "Down")
        {
            ShowDropBoxParticals(dropingBox);

            switch (isShowingBoxNum)
            {
                case -1:
                    break;
                case 0:
                    // Cases 0 and 1 both drop boxList[isShowingBoxNum], which then updates the
                    // cursor to the next lower value.
                    ShowAnimation(boxList[isShowingBoxNum].gameObject, isShowingBoxNum);
                    break;
                case 1:
                    ShowAnimation(boxList[isShowingBoxNum].gameObject, isShowingBoxNum);
                    break;
            }
        }
        if (strParam == "Open")
        {
            // Removes any previous open particle so only one exists at a time.
            if (dropBoxPartical)
            {
                Destroy(dropBoxPartical);
            }
            ShowOpenBoxParitical();
        }
        if (strParam == "ItemEnd")
        {
            itemAnimationEnd = true;

            Animator ani = itemTran.GetComponent<Animator>();
            ((DirectorPlayer)ani).Stop();
            // Scale is reset to 1 before Item_Idle plays, so idle starts from the neutral scale
            // whatever pose Item_Open ended in.
            itemTran.transform.localScale = new Vector3(1f, 1f, 1f);
            ani.Rebind();
            ani.Play("Item_Idle");
        }
    }

    public void OnAnimationStart(string strParam)
    {
    }

    public void OnAnimation(string animation, string strParam)
    {
        if (strParam == "Landed")
        {
            
        }
    }
    private List<Transform> boxList = new List<Transform>();
    List<GameObject> listBoxPaiticals = new List<GameObject>();
    /// <summary>
    /// Destroys every drop particle spawned during the chain and empties the list, so the next
    /// chain starts clean.
    /// </summary>
    public void ResetDropBoxPartials()
    {
        for(int i = 0; i < listBoxPaiticals.Count; i++)
        {
            Destroy(listBoxPaiticals[i]);
        }
        listBoxPaiticals.Clear();
    }
    /// <summary>
    /// Destroys only the first child of each layer; a layer with more than one child keeps the
    /// rest.
    /// </summary>
    public void resetSceneGameObject()
    {
        if (transform.childCount == 0)
            return;
        PlaneLayer = transform.FindChild("PlaneLayer").gameObject;
        ShipLayer = transform.FindChild("ShipLayer").gameObject;

        if (PlaneLayer == null || ShipLayer == null)
            return;

        if (PlaneLayer.transform.childCount != 0)
        {
            Destroy(PlaneLayer.transform.GetChild(0).gameObject);
        }
        if (ShipLayer.transform.childCount != 0)
        {
            Destroy(ShipLayer.transform.GetChild(0).gameObject);
        }
    }
    /// <summary>
    /// True from activation or AfterSceneLoad until the first completed drop sequence, which uses
    /// it to pick the full AddOverheadInfo pass.
    /// </summary>
    bool isAfterSceneLoad = false;
    public override void FixedRun()
    {
        base.FixedRun();
        // Rotation begins once rotateTime seconds have passed since the open particles ended and
        // then runs on every later call.
        if(rotating)
        { 
            if ((Time.time - _startRotateTime) >= rotateTime)
            {
                RotatedUint();
            }
        }
        if (_currentPlane != null)
        {
            _currentPlane.FixedRun();
        }
    }

    public override void AfterSceneLoad()
    {
        base.AfterSceneLoad();
        isAfterSceneLoad = true;
    }

    /// <summary>
    /// Clears the shown unit before a new one is built or the next item is shown.
    /// </summary>
    public void ResetScene()
    {
        if (_currentShip != null)
        {
            RemoveShip(_currentShip);
        }
        if (_currentPlane != null)
        {
            _currentPlane.DeleteThis();
            _currentPlane = null;
        }
    }
    private bool _isLegend = false;
    /// <summary>
    /// Stores the item so the later "ItemEnd" event can find its animator; itemAnimationEnd stays
    /// false until then.
    /// </summary>
    public void ShowItemAnimation(Transform item)
    {
        itemAnimationEnd = false;
        itemTran = item;
        Animator animator = itemTran.GetComponent<Animator>();
        animator.Play("Item_Open");
        UnitAnimation u = itemTran.GetComponent<UnitAnimation>();
        if (u)
        {
            u.EventHandler = this;
        }
    }
    /// <summary>
    /// Ignored while particles play. Otherwise it removes the current unit and replays the open
    /// particles, using the legend prefab when isLegend is true.
    /// </summary>
    public void ShowNextItem(bool isLegend)
    {
        _isLegend = isLegend;

        if (isParticalsEnd)
        {
            itemTran = null;
            ResetScene();

            if (dropBoxPartical)
            { 
                Destroy(dropBoxPartical);
            }
            ShowOpenBoxParitical();
        }
    } 
    /// <summary>
    /// Puts every box back at its recorded position, hidden, with its inner child raised 300 units.
    /// Sampling the controller's second clip at time 0 and stopping the animator fixes the starting
    /// pose. All open and rotation state is cleared, the header UI is hidden, and the drop chain
    /// starts again.
    /// </summary>
    public void ShowDefaultScene()
    {
        rotating = false;
        boxOpen = false;
        endMove = true;
        itemTran = null;
        _isLegend = false;
        if (dropBoxPartical)
        {
            Destroy(dropBoxPartical);
        }
        for(int i = 0; i < boxList.Count;i++)
        {
            boxList[i].localPosition = list_baoxiangPos[i];
            boxList[i].gameObject.SetActive(false);
            string boxname = "baoxiang_0" + (i + 1);
            Transform tran = boxList[i].FindChild(boxname);
            Vector3 posN = tran.localPosition;
            tran.localPosition = new Vector3(posN.x, posN.y + 300.0f, posN.z);

            Animator animator = tran.GetComponent<Animator>();
            var clipArr = animator.runtimeAnimatorController.animationClips;
            clipArr[1].SampleAnimation(tran.gameObject, 0f);
            ((DirectorPlayer)animator).Stop();
        }
        parIndex = ParticalIndex.dropBox;
        HideHeaderUI();
        ShowDropBoxAnimation();
    }

    /// <summary>
    /// box_03 loses its UI objects, which a later drop sequence rebuilds through Lua. The other
    /// boxes only have them deactivated. If box_03 has no UIConsumeInfo, it falls to the else
    /// branch, and its UIConsumeHeader is only hidden.
    /// </summary>
    public void HideHeaderUI()
    {
        for(int i = 0; i < boxList.Count; i++)
        {
            Transform tran = boxList[i].FindChild("UIConsumeInfo");
            if (tran && boxList[i].name == "box_03")
            {
                if (tran)
                {
                    Destroy(tran.gameObject);
                }
                tran = boxList[i].FindChild("UIConsumeHeader");
                if (tran)
                {
                    Destroy(tran.gameObject);
                }
            }
            else
            {
                if (tran)
                {
                       tran.gameObject.SetActive(false);
                }
                tran = boxList[i].FindChild("UIConsumeHeader");

                if (tran)
                {
                       tran.gameObject.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Degrees added to the unit's yaw per RotatedUint call; 100 calls turn it 30 degrees.
    /// </summary>
    private float rotateSpeed = 0.3f;
    private bool isDisplayShip = false;
    private bool isDisplayPlane = false;
    /// <summary>
    /// Rotates the ship or plane only when exactly one display flag is set.
    /// </summary>
    public void RotatedUint()
    {
        if(isDisplayShip && !isDisplayPlane)
        {
            if (_currentShip)
            {
                Vector3 vec = _currentShip.transform.eulerAngles;
                _currentShip.transform.eulerAngles = new Vector3(vec.x, vec.y + rotateSpeed, vec.z);
            }
        }
        if (!isDisplayShip && isDisplayPlane)
        {
            if (_currentPlane)
            {
                Vector3 vec = _currentPlane.transform.eulerAngles;
                _currentPlane.transform.eulerAngles = new Vector3(vec.x, vec.y + rotateSpeed, vec.z);
            }
        }
    }
    /// <summary>
    /// Nothing is built if neither ExhibitionShip nor ExhibitionPlane was called first.
    /// </summary>
    public void ShowUnitById(uint id)
    {
        recruitId = id;
        if (isDisplayShip)
        {
            ShowShipById(recruitId);
        }
        if (isDisplayPlane)
        {
            ShowPlaneById(recruitId);
        }
    }
    public void ShowShipById(uint id)
    {
        ResetScene();
        // Base data is keyed by id / 100, so id 10203 reads the entry for 102.
        float scale = DataManager.battleship_ship_base[id / 100].scale_recruit;
        PBCommon.ship_info info;
        PBCommon.airship_info airInfo;
        // Model type 1 goes through AddAirCraftCarrier with a wrapping airship_info; other types
        // use AddBattleShip.
        if (DataManager.battleship_model_levelup[id].type == 1)
        {
            airInfo = new PBCommon.airship_info();
            airInfo.shipInfo = new PBCommon.ship_info();
            airInfo.shipInfo.id = id;
            airInfo.shipInfo.pos = new PBCommon.vector3();
            _currentShip = AddAirCraftCarrier(airInfo);
        }
        else
        {
            info = new PBCommon.ship_info();
            info.id = id;
            info.pos = new PBCommon.vector3();
            _currentShip = AddBattleShip(info);
        }
        _currentShip.transform.localScale = new Vector3(scale, scale, scale);
        // Faces the ship 55 degrees left of the selected box's local yaw and places it 10 units
        // above the box.
        Vector3 east = boxList[selectType -1].transform.localEulerAngles;
        _currentShip.transform.eulerAngles = new Vector3(east.x, east.y - 55, east.z);
        Transform TranUnit = boxList[selectType - 1];
        _currentShip.transform.position = new Vector3(TranUnit.position.x, TranUnit.position.y + 10.0f, TranUnit.position.z);

        if (_currentShip._outline != null)//关闭外线
        {
            _currentShip._outline.gameObject.SetActive(false);
        }

        _currentShip.SetMaterial(MaterialType.Shown, true);
         // With isDisplayPlane false, getMeshRender searches for a MeshRenderer.
         MeshRenderer b = (MeshRenderer)(getMeshRender(_currentShip.transform));
        if (b)
        {
            b.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        }

        // The first child's animator is stopped so the shown ship stays still apart from
        // RotatedUint.
        Animator animrotor = _currentShip.transform.GetChild(0).GetComponent<Animator>();
        ((DirectorPlayer)animrotor).Stop();

        HelperTool.SetLayerRecursively(LayerManager.Selected, _currentShip.transform);
    }
    /// <summary>
    /// Depth-first search of tran's descendants for a SkinnedMeshRenderer when planes are
    /// displayed, otherwise a MeshRenderer. A matching child returns immediately; otherwise the
    /// search recurses into that child, keeps the subtree's result in node and returns node after
    /// the loop. It returns null for a leaf.
    /// </summary>
    public UnityEngine.Object getMeshRender(Transform tran)
    {
        UnityEngine.Object node = null;
        for(int i = 0; i < tran.childCount; i++)
        {
            Transform child = tran.GetChild(i);
            if (isDisplayPlane)
            {
                if (child.transform.GetComponent<SkinnedMeshRenderer>())
                {
                    return child.transform.GetComponent<SkinnedMeshRenderer>() ;
                }
                else
                {
                 node = getMeshRender(child);
                }                
            }else
            {
                if (child.transform.GetComponent<MeshRenderer>())
                {
                    return child.transform.GetComponent<MeshRenderer>();
                }
                else
                {
                    node = getMeshRender(child);
                }
            }
           
        }
        return node;
    }
    public void ShowPlaneById(uint id)
    {
        ResetScene();
        // Same id / 100 lookup as for ships; the plane is placed 15 units above the box, not 10.
        float scale = DataManager.plane_base[id / 100].scale_recruit;
        PBAttack.working_plane_data info = new PBAttack.working_plane_data();
        info.level_id = id;

        _currentPlane = this.AddBattleUnit<ShownPlane>(_planeLayer);
        _currentPlane.LoadUnit(info);
        _currentPlane.transform.localScale = new Vector3(scale, scale, scale);
        Transform tranUint = boxList[selectType - 1];
        Vector3 reat = tranUint.localEulerAngles;
        _currentPlane.transform.eulerAngles = new Vector3(reat.x, reat.y - 55, reat.z);
        _currentPlane.transform.position = new Vector3(tranUint.position.x, tranUint.position.y + 15.0f, tranUint.position.z);

        _currentPlane.SetMaterial(MaterialType.Shown, true);
        // Works as a SkinnedMeshRenderer cast because ShowUnitById reaches here only with
        // isDisplayPlane true.
        SkinnedMeshRenderer b = (SkinnedMeshRenderer)(getMeshRender(_currentPlane.transform));
        if (b)
        {
            b.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
        }

        HelperTool.SetLayerRecursively(LayerManager.Selected, _currentPlane.transform);
    }

    /// <summary>
    /// Preloads one prefab per lottery module for the kind being displayed. For ships it also walks
    /// each ship's battery entries at consecutive keys from its compoundId. The walk stops at the
    /// first missing key or after dict_battery.Count keys, and each default artillery is preloaded
    /// once per ship. Example: batteries at compoundId and compoundId + 1 sharing one artillery
    /// give one cannon preload.
    /// </summary>
    public void PreloadUnitPrefabs()
    {
        Dictionary<uint, MainCharacter.itemInf> dict = Singleton<MainCharacter>.Instance.lotteryModules;
        List<uint> keys = new List<uint>(dict.Keys);
        if (isDisplayPlane)
        {
            for (int i = 0; i < dict.Count; i++)
            {
                MainCharacter.itemInf item = dict[keys[i]];
                plane.base_item data = DataManager.plane_base[DataManager.LevelID2BaseID(item.compoundId)];
                UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/3D/plane/" + data.prefab + ".prefab", 1);
            }
        }
        if(isDisplayShip)
        {
            List<uint> listcannons = new List<uint>();
            for (int i = 0; i < dict.Count; i++)
            {
                MainCharacter.itemInf item = dict[keys[i]];
                battleship.ship_base_item data = DataManager.battleship_ship_base[DataManager.LevelID2BaseID(item.compoundId)];
                UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/3D/ship/" + data.prefab + ".prefab", 1);
                listcannons.Add(item.compoundId);
            }
            for(int x = 0; x < listcannons.Count; x++)
            {
                uint uid = listcannons[x];
                Dictionary<uint, battleship.battery_item> dict_battery = DataManager.battleship_battery;
                // gunKeys is fresh for each ship, so duplicates are skipped only within one ship.
                List<uint> gunKeys = new List<uint>();
                for (uint index = 0; index < dict_battery.Count; index++)
                {
                    uint key = uid + index;
                    if (!dict_battery.ContainsKey(key))
                    {
                        break;
                    }

                    battleship.battery_item gun = dict_battery[key];
                    uint artillery = gun.default_artillery;
                    bool isdupKey = false;
                    for (var i = 0; i < gunKeys.Count; i++)
                    {
                        uint itemKey = gunKeys[i];
                        if (itemKey == artillery)
                        {
                            isdupKey = true;
                        }
                    }
                    if (!isdupKey)
                    {
                        gunKeys.Add(artillery);
                        PreloadSkillPrefabs(DataManager.LevelID2BaseID(artillery));
                    }
                }
            }
            
        }
    }

    private void PreloadSkillPrefabs(uint gunid)
    {
        artillery.base_item artilleryData = DataManager.artillery_base[gunid];

        // Artillery with an empty prefab name has nothing to preload.
        if (artilleryData.prefab != string.Empty)
        {
            UnityAllSceneSingleton<MemoryDataManager>.Instance.PreloadGameObject("Prefabs/3D/cannon/" + artilleryData.prefab + ".prefab", 1);
        }
    }
    /// <summary>
    /// Must run before ShowUnitById or PreloadUnitPrefabs to pick ships; it also decides which
    /// renderer type getMeshRender seeks.
    /// </summary>
    public void ExhibitionShip()
    {
        isDisplayShip = true;
        isDisplayPlane = false;
    }

    public void ExhibitionPlane()
    {
        isDisplayPlane = true;
        isDisplayShip = false;
    }



    private GameObject dropBoxPartical;
    protected override void CreateMapLayer()
    {
        // An empty path yields a bare GameObject under this scene, renamed to serve as the plane
        // parent.
        _planeLayer = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, string.Empty, true).transform;
        _planeLayer.name = "PlaneLayer";
        base.CreateMapLayer();
    }
    /// <summary>
    /// Plays "Open" on the selected box's inner child; selectType 2 uses boxList[1]/baoxiang_02.
    /// Its end event calls ShowOpenBoxParitical.
    /// </summary>
    public void ShowOpenBoxAnimation()
    {
        boxOpen = true;
        string boxname = "baoxiang_0" + selectType;
        Transform tranBox = boxList[selectType - 1].FindChild(boxname);
        UnityAllSceneSingleton<SoundManager>.Instance.PlayEffect(34u, 0.2f, false);

        Animator animator = tranBox.GetComponent<Animator>();
        animator.Rebind();
        animator.Play("Open");
    }
    /// <summary>
    /// Blocks taps until the particle's timer ends, parents the effect to the open box, aligns it
    /// to the box's yaw, and marks parIndex openBox for OnTimeEnd.
    /// </summary>
    public void ShowOpenBoxParitical()
    {
        endMove = false;
        isParticalsEnd = false;
        string path =  "Prefabs/Effects/Home/Recruit_Eff_Open_Box.prefab";
        if (_isLegend)
        {
            path = "Prefabs/Effects/Home/Recruit_Eff_Open_Legend.prefab";
        }
        dropBoxPartical = UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject(path, Vector3.zero, default(Quaternion), GameObjectType.GOT_NULL);
        string boxname = "baoxiang_0" + selectType;
        Transform tranBox = boxList[selectType - 1].FindChild(boxname);
        dropBoxPartical.transform.SetParent(tranBox);
        dropBoxPartical.transform.position = new Vector3(tranBox.position.x, tranBox.position.y + 0, tranBox.position.z);
        dropBoxPartical.transform.eulerAngles = new Vector3(0f, tranBox.transform.eulerAngles.y, 0f);
        UnityAllSceneSingleton<SoundManager>.Instance.PlayEffect(35u, 0f, false);

        UnitTimeCallBack unitCor = dropBoxPartical.GetComponent<UnitTimeCallBack>();
        if (unitCor)
        {
            unitCor.EventHandler = this;
            parIndex = ParticalIndex.openBox;
        }
    }
    /// <summary>
    /// Called when the chosen box arrives at the open point. boxOpen prevents restarting the open
    /// animation if this runs again before the open particles finish.
    /// </summary>
    public void showUnit()
    {
        if (!boxOpen)
        {
            ShowOpenBoxAnimation();
        }
        if (UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
        {
            UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.CallLuaFunction("ShowRecruitUintInfo", selectType);
        }
        endMove = true;
    }

    /// <summary>
    /// selectType 3: boxList[2] goes to the open point while boxList[0] and boxList[1] both slide
    /// to 500 units left of boxList[0]. All tweens share the chosen box's duration, so they end
    /// together.
    /// </summary>
    public void OnTouchLeftBox()
    {
        float time = getBoxMoveTime(boxList[2].position, pos_openBox);
        boxList[2].DOMove(pos_openBox, time).SetEase(Ease.Linear).onComplete = delegate () {
            showUnit();
        };
        Vector3 pos = boxList[0].position;
        Vector3 post = new Vector3(pos.x - 500f, pos.y, pos.z);
        boxList[1].DOMove(post, time).SetEase(Ease.Linear);
        boxList[0].DOMove(post, time).SetEase(Ease.Linear);

    }
    /// <summary>
    /// selectType 2: boxList[1] goes to the open point, and the outer boxes move 500 units outward
    /// from their own positions.
    /// </summary>
    public void OnTouchMiddleBox()
    {
        float time = getBoxMoveTime(boxList[1].position, pos_openBox);
        boxList[1].DOMove(pos_openBox, time).SetEase(Ease.Linear).onComplete = delegate () {
            showUnit();
        };
        Vector3 pos1 = boxList[2].position;
        Vector3 post1 = new Vector3(pos1.x + 500f, pos1.y, pos1.z);
        boxList[2].DOMove(post1, time).SetEase(Ease.Linear);
        Vector3 pos = boxList[0].position;
        Vector3 post = new Vector3(pos.x - 500f, pos.y, pos.z);
        boxList[0].DOMove(post, time).SetEase(Ease.Linear);
    }
    /// <summary>
    /// selectType 1: boxList[0] goes to the open point while boxList[1] and boxList[2] both slide
    /// to 500 units right of boxList[2].
    /// </summary>
    public void OnTouchRightBox()
    {
        float time = getBoxMoveTime(boxList[0].position, pos_openBox);
        boxList[0].DOMove(pos_openBox, time).SetEase(Ease.Linear).onComplete = delegate () {
            showUnit();
        };
        Vector3 pos = boxList[2].position;
        Vector3 post = new Vector3(pos.x + 500f, pos.y, pos.z);
        boxList[2].DOMove(post, time).SetEase(Ease.Linear);
        boxList[1].DOMove(post, time).SetEase(Ease.Linear);
    }
    /// <summary>
    /// Speed in units per second; the result is used as a DOMove duration in seconds.
    /// </summary>
    private float speed_boxMove = 200f;
    private bool endMove = true;
    /// <summary>
    /// Duration is distance over speed, so a box 400 units from the open point takes 2 seconds.
    /// </summary>
    public float getBoxMoveTime(Vector3 a, Vector3 b)
    {
        return Vector3.Distance(a, b) / speed_boxMove;
    }
    /// <summary>
    /// Always returns true. Taps are ignored while particles play or boxes move. A hit on a box
    /// collider sets selectType from the name (baoxiang_01 to 1, 02 to 2, 03 to 3), even when
    /// canTouchBox is false; only the Lua panel call needs canTouchBox.
    /// </summary>
    public override bool On_SimpleTap(Gesture gesture)
    {
        if (!isParticalsEnd)
        {
            return true;
        }
        if (!endMove)
            return true;
        
        Ray ray = _cameraControl.transform.GetComponent<Camera>().ScreenPointToRay(gesture.position);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point);
            GameObject g = hit.collider.gameObject;
           string boxname = g.name;
            if(boxname == "baoxiang_01" || boxname == "baoxiang_02" || boxname == "baoxiang_03")
            {
                int _index = 0;
                if (boxname == "baoxiang_03")
                {
                    _index = 3;
                }else if(boxname == "baoxiang_02")
                {
                    _index = 2;
                }
                else if(boxname == "baoxiang_01")
                {
                    _index = 1;
                }
                this.selectType = _index;
                if (canTouchBox && UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
                {
                    UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.CallLuaFunction("ShowMessagePanel", _index);
                }
            }
        }
        return true;
    }
    

    /// <summary>
    /// Expects selectType 1 to 3 from a prior tap. It preloads unit prefabs, hides the chosen box's
    /// UI, blocks touches and starts the tweens whose completion calls showUnit.
    /// </summary>
    public void BeginToMoveBoxes()
    {
        PreloadUnitPrefabs();
        endMove = false;
        boxList[selectType - 1].FindChild("UIConsumeInfo").gameObject.SetActive(false);
        boxList[selectType - 1].FindChild("UIConsumeHeader").gameObject.SetActive(false);
        canTouchBox = false;
        switch (selectType)
        {
            case 1:
                OnTouchRightBox();
                break;
            case 2:
                OnTouchMiddleBox();
                break;
            case 3:
                OnTouchLeftBox();
                break;
        }
    }

    public override void OnDelete()
    {
       if (_currentShip != null)
        {
            RemoveShip(_currentShip);
        }
        if (_currentPlane != null)
        {
            _currentPlane.DeleteThis();
            _currentPlane = null;
        }
    }
    /// <summary>
    /// Display flags are cleared so a reloaded scene starts with neither kind selected; the
    /// transform is detached before base unload.
    /// </summary>
    protected override void OnUnload()
    {
        isDisplayPlane = false;
        isDisplayShip = false;
        transform.parent = null;
        base.OnUnload();
    }
    private string countTime;
    private string ItemPath;
    /// <summary>
    /// Only stores values; setTextCDTimg writes them once a drop sequence ends.
    /// </summary>
    public void SetFreeCDTime(int freeTime, string path)
    {
        countTime = freeTime.ToString();
        ItemPath = path;
    }
   /// <summary>
   /// Writes the stored countdown text into the Text at ItemPath when both the child and the
   /// component exist.
   /// </summary>
   public void setTextCDTimg()
    {
        Transform a = transform.FindChild(ItemPath);
        if (a != null)
        {
            Text num = a.GetComponent<Text>();

            if (num != null)
            {
                num.text = countTime;
            }
        }
        
    }

    /// <summary>
    /// Values for parIndex, identifying which particle prefab's timer reached OnTimeEnd.
    /// </summary>
    private enum ParticalIndex
    {
        dropBox = 0,
        openBox = 1,
    }
}
