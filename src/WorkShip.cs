/*
 * Drives a base ship that sends a working plane out to collect. LoadUnit builds a carry prefab
 * under each accessory slot and records the landing points, then, in the home scene, spawns one
 * WorkingPlane parked under the first landing point. StartCollect lands the plane at a random
 * landing point and keeps its index in _landIndex. RequestCollect plays the crane animation at
 * that same index, and the crane's animation events come back through OnAnimation to spawn and
 * remove the carried object and relaunch the plane. FinishCollect hides and resets the plane, and
 * a separate gather particle effect is created on first use and scaled by the collected amount.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;

/// <summary>
/// 建筑工船
/// </summary>
public class WorkShip : BattleShip
{
    private WorkingPlane _workPlane;                 //工作尘埃
    private int _landIndex;

    private List<Transform> _LandPoint = new List<Transform>();
    private List<Animator> _carryAnims = new List<Animator>();
    private GameObject _gatherEffect;
    private PBShip.collectionInfo _gatherInfo = null;
    /// <summary>
    /// Divisor for LoadParticle's emission rate: every 1000 of the collected amount adds 1 to the
    /// rate on top of the base of 3.
    /// </summary>
    private float AParticalCoinNum = 1000;
    public PBShip.collectionInfo GatherInfo { get { return _gatherInfo; } }

    private void OnEnable()
    {
    }

    public override void LoadUnit(object data)
    {
        // This runs before the early return, so the attack scene still gets the base ship setup.
        // Only the accessories, landing points and plane are skipped there.
        base.LoadUnit(data);

        //攻击场景做一下特殊处理
        if (GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrSceneID == SceneID.Attack)
            return;

        Transform AssessoryTransform = EntityObject.transform;
        Transform temp = AssessoryTransform.Find("Assessory");
        if (temp != null)
        {
            int num = temp.childCount;
            // _landIndex is chosen from _LandPoint but used to index _carryAnims, so the child
            // order under Assessory has to match the child order under LandPoint.
            for (int i = 0; i < num; i++ )
            {
                Transform accessory = temp.GetChild(i);

                GameObject obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(accessory.gameObject, 
                    string.Format("Prefabs/3D/ship/{0}.prefab", BaseData.special_data_1));
                _carryAnims.Add(obj.GetComponent<Animator>());
                UnitAnimation UnitAnim = obj.AddComponent<UnitAnimation>();
                // Routes the carry prefab's animation events to OnAnimation below.
                UnitAnim.EventHandler = this;
            }
        }

        temp = AssessoryTransform.Find("LandPoint");
        if (temp != null)
        {
            int num = temp.childCount;
            for (int i = 0; i < num; i++)
                _LandPoint.Add(temp.GetChild(i));
        }

        // Needs _LandPoint filled first. With no landing points no plane is created and _workPlane
        // stays null.
        LoadWorkingPlane();
        if (_workPlane)
        {
            _workPlane.WorkShip = this;
            // The plane stays hidden until StartCollect.
            _workPlane.gameObject.SetActive(false);
        }
    }

    private void LoadWorkingPlane()
    {
        HomeScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as HomeScene;
        if (scene && _LandPoint.Count > 0)
        {
            PBAttack.working_plane_data data = new PBAttack.working_plane_data();
            data.level_id = System.Convert.ToUInt32(BaseData.special_data_3);

            GameObject obj = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(_LandPoint[0].gameObject, string.Empty);
            obj.name = typeof(WorkingPlane).Name;
            WorkingPlane plane = obj.AddComponent<WorkingPlane>();
            // ThisID is taken from the GameObject's hash code rather than from the loaded data.
            plane.ThisID = (uint)obj.GetHashCode();
            plane.LoadUnit(data);

            _workPlane = plane;
        }
    }

    public void StartCollect()
    {
        // Does nothing unless the plane exists, reports IsWorking, and at least one landing point
        // exists.
        if (_workPlane && _workPlane.IsWorking() && _LandPoint.Count > 0)
        {
            _workPlane.gameObject.SetActive(true);

            // Random.Range with int bounds excludes the max, so 3 landing points give an index of
            // 0, 1 or 2.
            _landIndex = UnityEngine.Random.Range(0, _LandPoint.Count);
            Transform trans = _workPlane.transform;
            trans.SetParent(_LandPoint[_landIndex]);
            trans.localPosition = Vector3.zero;
            trans.localEulerAngles = Vector3.zero;

            _workPlane.DoLand();
        }
    }

    public void RequestCollect()
    {
        // When there are fewer cranes than landing points, no animation plays, and so no carry
        // events follow.
        if (_landIndex < _carryAnims.Count)
            _carryAnims[_landIndex].Play("Sweep_Work_R");
    }

    public void FinishCollect()
    {
        _workPlane.gameObject.SetActive(false);
        _workPlane.Init();
    }

    public override void OnAnimation(string eventName, string strParam)
    {
        int num = _carryAnims.Count;
        // Events are handled only for the crane at _landIndex. An out-of-range index skips both
        // the carry handling and base.OnAnimation.
        if (_landIndex >= num || _landIndex < 0)
            return;
        Crane SR_Crane = _carryAnims[_landIndex].GetComponent<Crane>();
        if(strParam == "carry_begin")
        {
            SR_Crane.CarryObject = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(SR_Crane.CarryPoint.gameObject, string.Format("Prefabs/3D/ship/{0}.prefab", BaseData.special_data_2));
        }
        else if(strParam == "carry_end")
        {
            // Removes the object spawned at carry_begin, then sends the plane back out.
            if (SR_Crane.CarryObject != null)
                ResourcesManager.UnloadGameObject(SR_Crane.CarryObject);
            _workPlane.DoLaunch();
        }

        base.OnAnimation(eventName, strParam);
    }

    public void LoadParticle(uint num, uint restype)
    {
        // The effect is created once and reused. A later call with a different restype keeps the
        // first effect until RemoveGatherEffect clears it.
        if (_gatherEffect == null)
        {
            string path = string.Empty;
            // Only restype 1 and 2 map to an effect. Any other type leaves path empty, so no
            // effect is made and nothing plays.
            if (restype == 1)
                path = "Prefabs/Effects/Home/Steel_Eff_Get.prefab";
            else if (restype == 2)
                path = "Prefabs/Effects/Home/Oil_Eff_Get.prefab";
            if(!string.IsNullOrEmpty(path))
            { 
                _gatherEffect = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject(path
                            , new UnityEngine.Vector3(), new Quaternion());
                GalvaTra.HelperTool.ChangeParentAtOrigin(_gatherEffect, EntityObject, 
                    Vector3.zero, new Quaternion());
            }
        }

        if (_gatherEffect != null)
        {
            ParticleSystem component = _gatherEffect.GetComponentInChildren<ParticleSystem>();
            if(component != null)
            {
                component.loop = false;
                // Example: num 5000 gives 5000/1000 + 3 = 8. The clamp keeps the rate between 3
                // and 14, so any num of 11000 or more gives 14.
                float emissionRate = (float)num / AParticalCoinNum + 3;
                component.emissionRate = Mathf.Clamp(emissionRate, 3.0f, 14.0f);
                component.Play();
            }
        }
    }

    public void RemoveGatherEffect()
    {
        if (_gatherEffect != null)
        {
            GameObject.DestroyImmediate(_gatherEffect);
            _gatherEffect = null;
        }
    }

    public void AddShipHeader(PBShip.collectionInfo info)
    {
        if(info != null)
        { 
            // The info is stored before the Lua call. A null info keeps the previous info and
            // makes no call.
            _gatherInfo = info;
            SceneUnitLuaBridge.Invoke(this, "AddShipHeader");
        }
    }
}
