/*
 * Editor scene for laying out a home fleet formation, built on the base formation editor.
 * Formations are written to and read from protobuf .bytes files. A pool of free ship ids in _uids,
 * grown in blocks up to _maxUID, hands out ids for new ships, reserves the uuid of ships added
 * from data, and takes ids back when ships are removed. Saving rebuilds HomeInfo from the scene
 * ships and renumbers every uuid before writing. Scene loading runs as a coroutine that reports
 * 20, 40 and 100 to SceneManager.
 */
using UnityEngine;
using System.IO;
using GalvaTra;
using System.Collections.Generic;
using System.Security.Policy;
using System.Collections;

public class NpcHomeEditorScene : ShipFormationEditorScene
{
    
    public  string CurrentPath = string.Empty;
    private uint _maxUID;
    private Dictionary<uint, bool> _uids = new Dictionary<uint, bool>();

    /// <summary>
    /// Each read scans the formation folder and its subfolders and returns full paths of every
    /// .bytes file.
    /// </summary>
    public List<string> FormationList
    {
        get
        {
            string dir = ExportConfig.GetFormationPath();
            DirectoryInfo d = new DirectoryInfo(dir);
            FileInfo[] files = d.GetFiles("*.bytes", SearchOption.AllDirectories);
            List<string> fileList = new List<string>();
            for (int i=0;i<files.Length;i++)
            {
                fileList.Add(files[i].FullName);
            }
            return fileList;
        }
    }
    protected override void CreateMapLayer()
    {
            _mapLayer = UnityAllSceneSingleton<MapManager>.Instance.CreateAttackMap().transform;
        
        base.CreateMapLayer();
    }
    protected override bool OnTapSceneShip()
    {
        // Only the loop is guarded: with a ship selected, its cannons show their effect before
        // base handling.
        if(_curSelectShipUint)
        for (int i = 0; i < _curSelectShipUint.AllCannon.Count; i++)
        {
            _curSelectShipUint.AllCannon[i].ShowEffect(true);
        }
        return base.OnTapSceneShip();
    }
    public void changeMap(uint id)
    {
        Object.Destroy(_mapLayer.gameObject);
        _mapLayer = UnityAllSceneSingleton<MapManager>.Instance.CreateAttackMap(id).transform;
    }
    protected override void BeforeSceneLoad()
    {
        EnableEditor = true;
        NewFormation();
        base.BeforeSceneLoad();
    }

    public override BattleShip AddBattleShip(PBCommon.ship_info data)
    {
        // Reserves the stored uuid so ids handed out later from the pool cannot repeat it.
        requestUID(data.uuid);
        return base.AddBattleShip(data);
    }
    public override AircraftCarrier AddAirCraftCarrier(PBCommon.airship_info data)
    {
        requestUID(data.shipInfo.uuid);
        return base.AddAirCraftCarrier(data);
    }
    public override void RemoveShip(BattleShip unit)
    {
        returnUID(unit.ThisID);
        base.RemoveShip(unit);
    }
    #region UID集合
    /// <summary>
    /// Takes the first free id in the dictionary's enumeration, refilling the pool by 100 when
    /// empty; breaking right after the removal stops the enumerator from moving over a changed
    /// dictionary.
    /// </summary>
    public uint requestUID()
    {
        if (_uids.Count==0)
        {
            genUID();
        }
        uint id = 0;
        Dictionary<uint, bool>.Enumerator enumerator = _uids.GetEnumerator();
        while (enumerator.MoveNext())
        {
            id= enumerator.Current.Key;
            _uids.Remove(id);
            break;
        }
        return id;
    }
    public bool requestUID(uint id)
    {
        // Ids beyond the pool grow it exactly to that id: with _maxUID 100, id 130 adds 101 to 130
        // and then takes 130. False means the id was already taken or is 0, which the pool never
        // holds.
        if (id>_maxUID)
        {
            genUID(id-_maxUID);
        }
        if (_uids.ContainsKey(id))
        {
            _uids.Remove(id);
            return true;
        }
        return false;
    }

    public void returnUID(uint uid)
    {
        // Ids above _maxUID are dropped, which keeps genUID's later Add calls from meeting an
        // existing key.
        if (uid <= _maxUID)
        {
            if (!_uids.ContainsKey(uid))
                _uids.Add(uid, true);
        }
    }
    /// <summary>
    /// Adds ids _maxUID+1 through _maxUID+add, so starting from 0 the default gives 1 to 100 and
    /// ids never start at 0.
    /// </summary>
    void genUID(uint add=100)
    {
        uint len = _maxUID+add;
        for (uint uid = _maxUID; uid < len; uid++)
        {
            _uids.Add(uid+1, true);            
        }
        _maxUID = len; 
    }
    #endregion

    #region info
    public PBCommon.maingun_info requestGunInfo()
    {
        return new PBCommon.maingun_info();        
    }
    public PBCommon.ship_info requestShipInfo()
    {
        PBCommon.ship_info info = new PBCommon.ship_info();
        info.uuid = requestUID();
        return info;
    }
    public PBCommon.airship_info requestAirShipInfo()
    {
        PBCommon.airship_info info = new PBCommon.airship_info();
        PBCommon.ship_info _info = new PBCommon.ship_info();
        _info.uuid = requestUID();
        info.shipInfo = _info;
        return info;
    }

    private void ClearShipFormation()
    {
            RemoveAllShip(true);
    }

    public void NewFormation()
    {
        ClearShipFormation();
        HomeInfo = new PBCommon.home_info();
        CurrentPath = string.Empty;
    }

    /// <summary>
    /// Renumbers the formation from a fresh pool starting at 1, carrier first and then ships in
    /// list order, so every saved uuid is distinct.
    /// </summary>
    void NormalizeUID()
    {
        _uids.Clear();
        _maxUID = 0;
        genUID(100);
        if (HomeInfo.airship != null)
        {
            HomeInfo.airship.shipInfo.uuid = requestUID();
        }
        for (int i = 0; i < HomeInfo.ships.Count; i++)
        {
            HomeInfo.ships[i].uuid = requestUID();
        }
    }

    public string SaveFormation()
    {
        // A set path is overwritten: scene ships are formatted, HomeInfo is rebuilt and
        // renumbered, and the old file is deleted and replaced; with no path the call goes to
        // SaveAsFormation.
        if (CurrentPath != string.Empty)
        {
            _shipFormation.FormatCurrentShip();
            SaveShipFormation();
            NormalizeUID();
            if (File.Exists(CurrentPath))
            {
                File.Delete(CurrentPath);
            }
            FileStream pFileStream = new FileStream(CurrentPath, FileMode.Create);
            ProtoBuf.Serializer.Serialize(pFileStream, HomeInfo);
            pFileStream.Close();
            Debug.Log(("保存阵型成功 " + CurrentPath));
        }
        else
        {
            return SaveAsFormation();
        }
        return CurrentPath;
    }

    public string SaveAsFormation()
    {
        string result = string.Empty;
        if (result != string.Empty)
        {
            CurrentPath = result;
            SaveFormation();
        }
        return result;
    }

    public bool LoadFormation(string path)
    {
        // A missing file returns false and changes nothing; success sets CurrentPath so the next
        // save overwrites this file.
        if (File.Exists(path))
        {
            FileStream pFileStream = new FileStream(path, FileMode.Open);
            PBCommon.home_info info = ProtoBuf.Serializer.Deserialize<PBCommon.home_info>(pFileStream);
            pFileStream.Close();
            LoadShipFormation(info);
            CurrentPath = path;
            Debug.Log(("载入阵型成功 " + path));
            return true;
        }
        else
        {
            return false;
        }
    }

    public override void SaveShipFormation()
    {
        // HomeInfo is rebuilt from the scene ships on each call. At most one carrier is kept: a
        // second one logs an error and stops the loop, so ships after it are left out.
        HomeInfo.airship = null;
        HomeInfo.ships.Clear();

        

        for (int i = 0; i < _sceneShips.Count; i++)
        {

            BattleShip unit = _sceneShips[i];
            if (unit.IsAircraftCarrier())
            {
                if (HomeInfo.airship != null)
                {
                    UnityAllSceneSingleton<DebugInfo>.Instance.Log("存在多艘航母!!!!!!!!!!!", DebugInfo.LogLevel.Error);
                    break;
                }
                HomeInfo.airship = (unit as AircraftCarrier).AircraftCarrierData;
                _luaBridge.Invoke("OnSaveShip", unit);
            }
            else
            {
                HomeInfo.ships.Add(unit.ShipData);
                _luaBridge.Invoke("OnSaveShip", unit);
            }
            unit.ShipData.pos = SceneUtility.ToVector3(unit.transform.parent.localPosition);
        }
        // A formation without a carrier is still saved; the problem is only logged.
        if (HomeInfo.airship == null)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("注意:阵型中木有航母!!!!!!!!!!!", DebugInfo.LogLevel.Error);
        }
    }
#endregion

    protected override bool OnLoadScene()
    {
        StartCoroutine(LoadSceneAsync());
        return false;
    }
    private IEnumerator LoadSceneAsync()
    {
        InitShipFormationEditor(transform);
        GameObject cameraCtrl = UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(gameObject, "Prefabs/ScriptConfig/CameraControlAttack.prefab");
        SceneCameraControl = cameraCtrl.GetComponent<CameraControl>();
        Camera sceneCamera = SceneCameraControl.cameraT.GetComponent<Camera>();
        // Clears the UI layer bits from the culling mask so the scene camera draws no UI.
        sceneCamera.cullingMask = sceneCamera.cullingMask & ~(LayerManager.UIMask | LayerManager.UIOutMask);
        UseSceneCamera(null, "main", 1);
        UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(20);
        yield return null;
        // Home lightmaps are loaded by a fixed name rather than from a map file.
        UnityAllSceneSingleton<MapScene>.Instance.LoadBakeInfo("HomeSceneLightMap");
        UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(40);
        yield return null;
        // The formation coroutine is started but not waited on, so progress can reach 100 and
        // LoadSync turn true before the ships are placed.
        StartCoroutine(LoadShipFormation());
        UnityAllSceneSingleton<SceneManager>.Instance.UpdateLoadingState(100);
        LoadSync = true;
        yield return null;
    }
}
