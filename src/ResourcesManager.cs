/*
 * Loads Unity asset bundles and the assets inside them, and runs the game's startup loading
 * sequence. An object path is first mapped to a bundle path and an asset name. The bundle file is
 * taken from the writable data folder when a copy exists there, and from the packaged assets
 * otherwise. Its manifest dependencies are then opened, and the asset is read from the requested
 * bundle. Opened bundles are kept in one dictionary keyed by relative path until an unload call,
 * an idle cleanup in FixedUpdate, or termination releases them. The dependency map must be loaded
 * before GetAssetbundle can follow dependencies, and every loading-state change is broadcast as
 * "LoadingCallBack".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security;
using System.IO;

/// <summary>
/// The startup code reaches this manager through Instance, so one object serves every caller.
/// </summary>
public class ResourcesManager : GalvaTra.UnityAllSceneSingleton<ResourcesManager>
{
    #region private

    /// <summary>
    /// Filled by LoadConfig and exposed read-only through Config.
    /// </summary>
    GloablConfig _GlobalConfig = new GloablConfig();

    /// <summary>
    /// Updated only by the SetSystemLoadingState methods; listeners of "LoadingCallBack" read it
    /// back through SystemLoadingState.
    /// </summary>
    LoadingProfiler _SystemLoadingState;
    /// <summary>
    /// Loaded and sorted once, on the first GetLuaScriptFileData call, then reused.
    /// </summary>
    ScriptAsset _ScriptList = null;
    /// <summary>
    /// Set only after the whole startup sequence has finished, so later calls to
    /// LoadSystemBaseDataAysn do nothing but yield.
    /// </summary>
    bool _DataLoaded;
    /// <summary>
    /// When true, IsFileDownloadedFromServer reports every file as downloaded without asking
    /// DownloadService.
    /// </summary>
    public bool IsAllFileDataDownloadFromServer;
    /// <summary>
    /// Holds the bundle that the last successful LoadAsset read from; LoadGameObject clears it
    /// before loading and reads it afterwards to tie the new instance to that bundle.
    /// </summary>
    AssetBundleData _TempAssetbundle;

    /// <summary>
    /// Maps each bundle name in the manifest to the list from GetAllDependencies, which already
    /// includes indirect dependencies.
    /// </summary>
    Dictionary<string, List<string>> _DependencyABManifest = new Dictionary<string, List<string>>();
    /// <summary>
    /// Every open bundle, keyed by relative path; GetOrCreateAssetbundle keeps one AssetBundleData
    /// per key.
    /// </summary>
    Dictionary<string, AssetBundleData> _SystemBundles = new Dictionary<string, AssetBundleData>();


    /// <summary>
    /// Prefabs pre-cached through MemoryDataManager during PreloadData, one per frame.
    /// </summary>
    string[] CachedPrefabs =
    {
        "2D/Gui/UIHome.prefab",
        "2D/Gui/UIFactory.prefab",
        "2D/Gui/UINotice.prefab",
        "2D/Gui/UITopBar.prefab",
        "2D/Gui/UIShipHeader.prefab",
        "2D/Gui/UINetworkWait.prefab",
        "2D/Gui/UIAircraftFactory.prefab",
        "2D/Gui/UIRedPoint.prefab",
        "2D/Gui/UIMaskLayer.prefab",
        "2D/Gui/UIOverheadInfo.prefab",
        "2D/Gui/UIWorldMap.prefab",
        "2D/Gui/UIMapEmptyGridInfo.prefab",
        "2D/Gui/UIMapSeaUnit.prefab",
        "2D/Gui/UIMessageBox.prefab",
        "2D/Gui/UIHeader.prefab",
    };

    /// <summary>
    /// Bundles fully loaded during PreloadData; IsSharedResources also matches against them, which
    /// keeps these bundles out of RemoveAllUnusedAssetbundles.
    /// </summary>
    string[] SharedResources =
    {
        "uiatlas/background.xab",
        "uiatlas/common.xab",
        "uilayout.xab",
        "data/config.xab",
        "lightmaps.xab",
        "sounds/ui.xab",
	    "uiatlas/bgpilot.xab",
	    "uiatlas/icon.xab",
        "prefabs/scriptconfig.xab",
        "common/animations/shared.xab",
        "common/materials/shared.xab",
        "common/models/shared.xab",
        "common/shaders.xab",
    };


#endregion

    #region basic
    //match game object with object type
    public GameObjectType GetGameObjectTypeByPath(string path)
    {
        // The checks are case-sensitive and run in order, so the first match wins:
        // "2D/Gui/Effects_x" becomes GOT_Effect, not GOT_UI.
        if ((path.IndexOf("Effects/") != -1) || path.IndexOf("Effects_") != -1)
        {
            return GameObjectType.GOT_Effect;
        }

        if (path.IndexOf(ConstTable.UIAtlasFolder) != -1)
        {
            return GameObjectType.GOT_SpriteList;
        }

        if (path.IndexOf("2D/Gui/") != -1)
        {
            return GameObjectType.GOT_UI;
        }

        return GameObjectType.GOT_Normal;
    }




    #endregion

    #region MonoBehavior

    void Update()
    {

    }
    #endregion

    #region Config
    public GloablConfig Config
    {
        get { return _GlobalConfig; }
    }

    public void LoadConfig(byte[] data)
    {
        // Only top-level children are examined, and tags other than DownloadAndroid and Gateway
        // have no effect.
        SecurityElement XmlSe = MiniXmlParser.Instance.ParseXml(data);
        for (int i = 0; i < XmlSe.Children.Count; i++)
        {
            SecurityElement se = (SecurityElement)XmlSe.Children[i];
            if (se.Tag == "DownloadAndroid")
            {
                // Each DownloadAndroid element starts a new platform list, so if the tag appears
                // twice only the last element's platforms remain.
                _GlobalConfig.AllAndroidPlatform = new List<AndroidPlatform>();
                _GlobalConfig.BaseHttpURL = se.Attribute("BaseUrl");
                _GlobalConfig.ServerVersionFileURL = se.Attribute("ServerVersionFileURL");
                _GlobalConfig.chargeURL = se.Attribute("chargeURL");
                for (int j = 0; j < se.Children.Count; j++)
                {
                    SecurityElement se2 = (SecurityElement)se.Children[j];
                    if (se2.Tag == "platform")
                    {
                        AndroidPlatform p = new AndroidPlatform();
                        p.AppID = se2.Attribute("AppID");
                        p.Name = se2.Attribute("Name");
                        _GlobalConfig.AllAndroidPlatform.Add(p);
                    }
                }
                // The version-file path is appended after the attribute is read, so the final URL
                // is the attribute, then VersionFilePath(), then VersionFile.
                _GlobalConfig.ServerVersionFileURL += ConstTable.VersionFilePath() + ConstTable.VersionFile;

            }

            if (se.Tag == "DownloadIOS")
            {

            }

            if (se.Tag == "Gateway")
            {
                _GlobalConfig.GatewayIP = se.Attribute("ip");
                _GlobalConfig.GatewayPort = ConfigTool.GetAttribute<int>(se, "port");
            }
        }
        // AppDownloadURL is not set here, so the log shows whatever value it already held.
        Util.Log("BaseHttpURL " + _GlobalConfig.BaseHttpURL
            + " ServerVersionFileURL " + _GlobalConfig.ServerVersionFileURL
            + " AppDownloadURL " + _GlobalConfig.AppDownloadURL);
    }
    #endregion

    #region functionality
    public string BasePathURL
    {
        get
        {
            // Fallback root used by GetAssetbundle when a bundle is not found under WriteablePath.
            return Application.dataPath + "!assets/";
        }
    }

    public string WriteablePath
    {
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    public override void OnInit()
    {
        Debug.Log("Base Path:" + BasePathURL);
        Debug.Log("Writeable Path: " + WriteablePath);
    }
    public override void OnTerminate()
    {
        // Every tracked bundle is unloaded with its loaded objects before the dictionary is
        // emptied; values are changed while iterating keys, but the collection itself is only
        // cleared afterwards.
        foreach (string key in _SystemBundles.Keys)
        {
            _SystemBundles[key].Unload(true);
        }
        _SystemBundles.Clear();
    }

    void LoadAssetBundleDependency()
    {
        // Dependency checking is turned off here because the map it would use is the one being
        // built. After lowercasing, the path takes the "dependency" branch of GetBundlePath: the
        // bundle is "dependency" plus PackExtension, and the asset is named "assetbundlemanifest".
        AssetBundleManifest mf = LoadAsset<AssetBundleManifest>("dependency/AssetBundleManifest", false);

        if (mf == null)
        {
            return;
        }

        // The old map is replaced only when a manifest was found; on a missing manifest the
        // earlier map is left as it was.
        _DependencyABManifest = new Dictionary<string, List<string>>();
        string[] allABs = mf.GetAllAssetBundles();
        for (int i = 0; i < allABs.Length; ++i)
        {
            string[] dependencies = mf.GetAllDependencies(allABs[i]);
            _DependencyABManifest.Add(allABs[i], HelperTool.ArrayToList(dependencies));
        }
    }

    /// <summary>
    /// Returns null for an unknown bundle, and GetAssetbundle then adds no dependencies.
    /// </summary>
    List<string> GetAssetBundleDependency(string assetbundle)
    {
        if (_DependencyABManifest == null)
        {
            return null;
        }
        if (!_DependencyABManifest.ContainsKey(assetbundle))
        {
            return null;
        }
        return _DependencyABManifest[assetbundle];
    }

    public IEnumerator PreloadData()
    {
        // Yielding after each bundle and each prefab spreads the work over frames. Progress is
        // reported as 1 of 20 after the bundles and 2 of 20 after the prefabs.
        for (int i = 0; i < SharedResources.Length; ++i)
        {
            LoadAllAssetsInAssetBundle(SharedResources[i]);
            yield return null;
        }

        SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 1, 20);
        for (int i = 0; i < CachedPrefabs.Length; ++i)
        {
            MemoryDataManager.Instance.CacheGameObject(CachedPrefabs[i]);

            yield return null;
        }

        SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 2, 20);
    }

    public IEnumerator LoadSystemBaseDataAysn()
    {
        // The steps run in a fixed order. The dependency map comes first so that later loads pull
        // in their dependencies, and Lua's main runs only after the data, UI, config and map
        // managers have loaded. Progress milestones are absolute values: 0, 1, 2, 4, 5 and then 20
        // out of 20.
        if (_DataLoaded == false)
        {
            Debug.Log("InitializingResource");
            SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 0, 20);

            LoadAssetBundleDependency();
            Debug.Log("LoadAssetBundleDependency");
            yield return null;

            // Starting the inner coroutine and yielding on it makes this sequence wait until
            // PreloadData has finished.
            yield return StartCoroutine(ResourcesManager.Instance.PreloadData());
            Debug.Log("PreloadData");

            ConstTable.LoadConstTable();
            Debug.Log("LoadConstTable");
            SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 4, 20);

            MaterialManager.Instance.Load();
            Debug.Log("MaterialManager.Instance.Load");

            yield return StartCoroutine(DataManager.Instance.Load());
            Debug.Log("DataManager.Instance.Load()");

            SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 5, 20);

            UIManager.Instance.Load();
            Debug.Log("UIManager.Instance.Load()");
            CommonConfigManager.Instance.Load();
            Debug.Log("CommonConfigManager.Instance.Load()");
            MapManager.Instance.Load("Data/Config/MapConfig.xml");
            Debug.Log("MapManager.Instance.Load");
            MapManager.Instance.LoadMapPrefabs("normal");
            Debug.Log("LoadMapPrefabs");

            LuaScriptMgr.Instance.Start();
            Debug.Log("LuaScriptMgr.Instance.Start()");
            LuaScriptMgr.Instance.DoFile("Main.lua");
            Debug.Log("LuaScriptMgr.Instance.DoFile()");
            LuaScriptMgr.Instance.CallLuaFunction("main");
            Debug.Log("LuaScriptMgr.Instance.CallLuaFunction()");

            SetSystemLoadingState2(LoadingState.InitializingResource, string.Empty, 20, 20);

            // These three bundles are dropped with their objects only after their consumers have
            // run. They leave _SystemBundles, so any later load from them opens the file again.
            UnloadAllAssetsInAssetBundle(ConstTable.DataTableFolder + ConstTable.PackExtension, true);
            UnloadAllAssetsInAssetBundle(ConstTable.AssetBundleDependency, true);
            UnloadAllAssetsInAssetBundle(ConstTable.LuaFolder + ConstTable.PackExtension, true);

            // Passing no size leaves currentSize at 20, so listeners see the final state together
            // with full progress.
            SetSystemLoadingState(LoadingState.InitializingOK);
            _DataLoaded = true;
        }

        // Also reached when data is already loaded, so the coroutine always ends after a single
        // yield.
        yield return null;
    }

    public void SetSystemLoadingState(LoadingState state, string filename = "", uint thisSize = 0, uint maxSize = 0)
    {
        // Adds thisSize to the running currentSize, while SetSystemLoadingState2 sets it and
        // SetSystemLoadingState3 subtracts it. For example, from 4 a call here with 3 gives 7. A
        // maxSize of 0 keeps the previous maximum.
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize += thisSize;

        if (maxSize != 0)
        {
            _SystemLoadingState.maxSize = maxSize;
        }

        //call back
        Messenger.Broadcast("LoadingCallBack");
    }

    /// <summary>
    /// Sets the system loading state.2
    /// </summary>
    /// <param name="state">State.</param>
    /// <param name="filename">Filename.</param>
    /// <param name="thisSize">This size.</param>
    /// <param name="maxSize">Max size.</param>
    public void SetSystemLoadingState2(LoadingState state, string filename = "", uint thisSize = 0, uint maxSize = 0)
    {
        // Sets currentSize to thisSize instead of adding, so a call with 5 moves progress to 5
        // whatever it was before; the startup sequence reports its milestones this way.
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize = thisSize;

        if (maxSize != 0)
        {
            _SystemLoadingState.maxSize = maxSize;
        }

        //call back
        Messenger.Broadcast("LoadingCallBack");
    }

    /// <summary>
    /// Sets the system loading state.3
    /// </summary>
    /// <param name="state">State.</param>
    /// <param name="filename">Filename.</param>
    /// <param name="thisSize">This size.</param>
    /// <param name="maxSize">Max size.</param>
    public void SetSystemLoadingState3(LoadingState state, string filename = "", uint thisSize = 0, uint maxSize = 0)
    {
        // Subtracts thisSize, so from 7 a call with 2 gives 5; the state and filename are replaced
        // just as in the other two variants.
        _SystemLoadingState.state = state;
        _SystemLoadingState.filename = filename;
        _SystemLoadingState.currentSize -= thisSize;

        if (maxSize != 0)
        {
            _SystemLoadingState.maxSize = maxSize;
        }

        //call back
        Messenger.Broadcast("LoadingCallBack");
    }

    public LoadingProfiler SystemLoadingState
    {
        get
        {
            return _SystemLoadingState;
        }
        set
        {

        }
    }

    public bool IsFileDownloadedFromServer(string filename)
    {

        if (IsAllFileDataDownloadFromServer == true)
        {
            return true;
        }
        // The Unity object test makes this return false when no DownloadService instance exists.
        return DownloadService.Instance && DownloadService.Instance.IsFileDownloadedFromServer(filename);
    }


    public AssetBundleData GetAssetBundleData(string relativePath)
    {
        // Only looks up the path; unlike GetAssetbundle it never opens a bundle.
        if (_SystemBundles.ContainsKey(relativePath))
        {
            return _SystemBundles[relativePath];
        }
        return null;

    }
    public void UnloadAllAssetsInAssetBundle(string relativePath, bool clearAll = true)
    {
        // The path is lowercased to match the keys that LoadAsset and LoadAllAssetsInAssetBundle
        // create, and the key is removed even when no bundle was open.
        relativePath = relativePath.ToLower();

        AssetBundleData bundle = GetAssetBundleData(relativePath);
        if (bundle != null)
        {
            bundle.Unload(clearAll);
        }

        _SystemBundles.Remove(relativePath);
    }

    public void LoadAllAssetsInAssetBundle(string assetbundlePath)
    {
        AssetBundleData[] bundles = GetAssetbundle(assetbundlePath.ToLower());
        if (bundles != null && bundles.Length > 0)
        {
            // Only the requested bundle, at index 0, has all its assets loaded; its dependencies
            // are opened and registered but not fully loaded.
            bundles[0].LoadAll();
        }
    }

    AssetBundleData GetOrCreateAssetbundle(string relativePath, string fullPath)
    {
        // The full path is used only when the entry is created, so the location resolved first is
        // kept for as long as the entry exists.
        if (_SystemBundles.ContainsKey(relativePath))
        {
            return _SystemBundles[relativePath];
        }
        AssetBundleData bundle = new AssetBundleData(fullPath);
        _SystemBundles.Add(relativePath, bundle);
        return bundle;

    }

    /// <summary>
    /// Returns the requested bundle at index 0, followed by its dependencies, or null for an empty
    /// path. For "uilayout.xab", WriteablePath + "uilayout.xab" is used if that file exists, and
    /// BasePathURL + "uilayout.xab" otherwise.
    /// </summary>
    public AssetBundleData[] GetAssetbundle(string relativePath, bool checkDependency = true)
    {

        if (relativePath == string.Empty)
        {
            return null;
        }

        List<AssetBundleData> list = new List<AssetBundleData>();

        string totalFullPath = WriteablePath + relativePath;
        if (File.Exists(totalFullPath) == false)
        {
            totalFullPath = BasePathURL + relativePath;
        }

        AssetBundleData Bundle = GetOrCreateAssetbundle(relativePath,totalFullPath);
        if (Bundle == null)
        {
            StringBuilder logInfo = new StringBuilder().Append("can not GetAssetbundle relativePath:").Append(relativePath).Append(" totalFullPath:").Append(totalFullPath);
            DebugInfo.Instance.Log(logInfo.ToString(), DebugInfo.LogLevel.Normal);
            return null;
        }

        list.Add(Bundle);

        List<string> dependence = GetAssetBundleDependency(relativePath);
        if (checkDependency && dependence != null)
        {
            for (int i = 0; i < dependence.Count; ++i)
            {
                // Recursion turns dependency checking off, so it goes only one level deep; the
                // manifest lists already include indirect dependencies. Each dependency bundle is
                // flagged IsBaseDependicy.
                AssetBundleData[] bs = GetAssetbundle(dependence[i], false);
                for (int j = 0; j < bs.Length; ++j)
                {
                    list.Add(bs[j]);
                    bs[j].IsBaseDependicy = true;
                }                
            }
        }


        return list.ToArray();
    }

    #region  Asset Retrieve
    public bool IsFileExist(string filename)
    {
        return File.Exists(filename);
    }

    public byte[] GetLuaScriptFileData(string path)
    {       
        // "Scripts.asset" is lowercased and has no '/', so GetBundlePath takes the last branch:
        // the bundle path is just PackExtension and the asset is AssetBundleNamePrefix +
        // "scripts.asset".
        if (_ScriptList == null)
        {
            _ScriptList = LoadAsset<ScriptAsset>("Scripts.asset",true);
            _ScriptList.Sort();
        }

        byte[] ret = _ScriptList.GetScript(path);
        
        return ret;
    }

    public byte[] GetFileData(string path)
    {
        // A file under WriteablePath takes priority; otherwise the bytes come from a TextAsset in
        // a bundle, and null is returned when that asset cannot be loaded.
        string fullpath = WriteablePath + path;
        byte[] data = null;
        if (IsFileExist(fullpath))
        {
            FileStream fs = new FileStream(fullpath, FileMode.Open);
            if (fs == null)
            {
                return null;
            }
            BinaryReader br = new BinaryReader(fs);
            if (br == null)
            {
                return null;
            }

            data = br.ReadBytes((int)fs.Length);
            fs.Close();
        }
        else
        {
            TextAsset ta = LoadAsset<TextAsset>(path);
            if (ta == null)
            {
                return null;
            }
            data = ta.bytes;
        }
        return data;
    }

    public string GetFileText(string path, bool onlyInWritablePath = false)
    {
        string fullpath = WriteablePath + path;
        string txt = string.Empty;
        // With onlyInWritablePath the file is opened even when it does not exist, and
        // FileMode.Open then throws FileNotFoundException instead of falling back to bundles.
        if (onlyInWritablePath || IsFileExist(fullpath))
        {
            FileStream fs = new FileStream(fullpath, FileMode.Open);
            if (fs == null)
            {
                return null;
            }
            BinaryReader br = new BinaryReader(fs);
            if (br == null)
            {
                return null;
            }
            byte[] data = br.ReadBytes((int)fs.Length);
            fs.Close();
            // Disk contents are decoded as UTF-8, while the bundle branch uses the TextAsset's own
            // text.
            txt = Encoding.UTF8.GetString(data);
        }
        else
        {
            TextAsset ta = LoadAsset<TextAsset>(path);
            if (ta == null)
            {
                return null;
            }

            txt = ta.text;
        }
        return txt;
    }
    #endregion

    /// <summary>
    /// Maps a lowercased object path to a bundle path, which is returned, and to the asset name
    /// inside it, which is set through filePathInBundle. In the default case "models/ship/a.prefab"
    /// gives the bundle "models/ship" + PackExtension and the asset AssetBundleNamePrefix +
    /// "models/ship/a.prefab". The data, atlas, sounds, dependency and prefabs branches require a
    /// '/' in the path, because Substring with an index of -1 throws.
    /// </summary>
    public string GetBundlePath(string objectPath, ref string filePathInBundle)
        {
            filePathInBundle = string.Empty;
            StringBuilder path = new StringBuilder();
            StringBuilder temp = new StringBuilder();

            if (objectPath.StartsWith(ConstTable.LuaFolder))
            {
                // Every Lua path maps to the one Lua bundle and the same asset name, whatever file
                // was asked for.
                temp.Append(ConstTable.LuaFolder);
                temp.Append(ConstTable.AssetExtension);
                path.Append(ConstTable.LuaFolder);
            }
            else if (objectPath.StartsWith(ConstTable.DataFolder))
            {
                temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(objectPath);
                path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
            }
            else if (objectPath.StartsWith(ConstTable.UIAtlasFolder))
            {
                temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(objectPath);
                path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
            }
            else if (objectPath.StartsWith("sounds"))
            {
                temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(objectPath);
                path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
            }
            else if (objectPath.StartsWith("dependency"))
            {
                temp.Append("assetbundlemanifest");
                path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
            }
			else if (objectPath.StartsWith("prefabs"))
			{
				temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(objectPath);
                path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
			}
            else if (objectPath.StartsWith("2d/gui"))
            {
                temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(ConstTable.UILayoutFolder);
                // Substring(6) drops "2d/gui" and keeps the leading '/'. So "2d/gui/uihome.prefab"
                // becomes the asset AssetBundleNamePrefix + UILayoutFolder + "/uihome.prefab" in
                // the bundle UILayoutFolder + PackExtension.
                temp.Append(objectPath.Substring(6));
                path.Append(ConstTable.UILayoutFolder);
            }
            else
            {
                temp.Append(ConstTable.AssetBundleNamePrefix);
                temp.Append(objectPath);
                int index = objectPath.LastIndexOf('/');
                if (index != -1)
                {
                    path.Append(objectPath.Substring(0, objectPath.LastIndexOf('/')));
                }
            }

            filePathInBundle = temp.ToString();
            path.Append(ConstTable.PackExtension);
            return path.ToString();
        }

        public void LoadUIImages(string name, Transform prefab)
        {
            // The layout is keyed by child path under the prefab, and an empty key means the
            // prefab's own transform; entries whose child is not found are skipped.
            Dictionary<string, ImageNode> layout = GalvaTra.UnityAllSceneSingleton<UIManager>.Instance.GetUIConfig(name);
            if (layout == null)
            {
                return;
            }
            Transform childTransform = null;
            foreach (var i in layout)
            {
                childTransform = null;
                if (i.Key == string.Empty)
                {
                    childTransform = prefab.transform;
                }
                else
                {
                    childTransform = prefab.FindChild(i.Key);
                }

                if (childTransform == null)
                {
                    continue;
                }

                if (i.Value.imgPath != string.Empty)
                {
                    Image image = childTransform.GetComponent<Image>();
                    // Only an Image with no sprite yet is filled, so sprites already set in the
                    // prefab are kept.
                    if (image && image.sprite == null)
                    {
                        image.sprite = ResourcesManager.Instance.LoadSprite(i.Value.imgPath);
                    }
                }

                if (i.Value.disabledSprite != string.Empty || i.Value.highlightedSprite != string.Empty || i.Value.pressedSprite != string.Empty)
                {
                    Button btn = childTransform.GetComponent<Button>();
                    if (btn != null)
                    {
                        // A fresh SpriteState replaces the button's whole state, so any state not
                        // named in the layout ends up with no sprite.
                        SpriteState ss = new SpriteState();
                        if (i.Value.disabledSprite != string.Empty)
                        {
                            ss.disabledSprite = ResourcesManager.Instance.LoadSprite(i.Value.disabledSprite);
                        }
                        if (i.Value.highlightedSprite != string.Empty)
                        {
                            ss.highlightedSprite = ResourcesManager.Instance.LoadSprite(i.Value.highlightedSprite);
                        }
                        if (i.Value.pressedSprite != string.Empty)
                        {
                            ss.pressedSprite = ResourcesManager.Instance.LoadSprite(i.Value.pressedSprite);
                        }
                        btn.spriteState = ss;
                    }
                }
            }
        }

        public T LoadAsset<T>(string objectPath, bool checkDependency = true) where T : UnityEngine.Object
        {
            // The lowercased path both selects the GetBundlePath branch and forms the dictionary
            // key. The asset is always read from bundles[0], and the other entries are its
            // dependencies, opened so that references resolve.
            objectPath = objectPath.ToLower();

            string filePathInBundle = string.Empty;
            string path = GetBundlePath(objectPath, ref filePathInBundle);

            AssetBundleData[] bundles = GetAssetbundle(path, checkDependency);
            T t = null;
            if (bundles != null && bundles.Length > 0)
            {
                t = bundles[0].LoadAsset<T>(filePathInBundle);
                if (t == null)
                {
                    DebugInfo.Instance.Log("can not load asset from assetbundle " + filePathInBundle, DebugInfo.LogLevel.Error);
                    return null;
                }

                // Recorded only on success, so a failed load leaves _TempAssetbundle as
                // LoadGameObject set it, which is null.
                _TempAssetbundle = bundles[0];
            }
            return t;
        }

        public bool IsSharedResources(string path)
        {
            // Any path containing "common/", or containing a SharedResources entry as a substring,
            // counts as shared.
            if (path.IndexOf("common/") != -1)
            {
                return true;
            }

            for (int i = 0; i < SharedResources.Length; ++i)
            {
                if (path.IndexOf(SharedResources[i]) != -1)
                {
                    return true;
                }
            }

            return false;
        }




        public void MemoryCollect()
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }


        public void RemoveAllUnusedAssetbundles()
        {
            MaterialManager.Instance.CleanCannonMaterials();

            List<string> readyToRemove = new List<string>();
            // Keys are gathered first and removed afterwards, because a Dictionary cannot be
            // changed while it is being enumerated. Shared bundles are never removed, and others
            // only when CanBeUnload agrees.
            foreach (KeyValuePair<string, AssetBundleData> p in _SystemBundles)
            {
                string key = p.Key;
                if (IsSharedResources(p.Key))
                {
                    continue;
                }

                if (p.Value != null && p.Value.CanBeUnload())
                {
                    readyToRemove.Add(key);
                }
            }

            for (int i = 0; i < readyToRemove.Count; ++i)
            {
                // Unload(false) drops the bundle but leaves objects already loaded from it in
                // place.
                _SystemBundles[readyToRemove[i]].Unload(false);
                _SystemBundles.Remove(readyToRemove[i]);
            }
            // Resetting the touch time makes FixedUpdate wait a full ObjectPoolCheckDestoryTime
            // before the next sweep.
            TouchDispatcher.Instance.LastTouchEventTime = Time.fixedTime;
        }

        public void RemoveAllUnusedAssets()
        {
            // A heavier cleanup than the periodic one: it also removes unused scenes and passes
            // true to RemoveAllUnUsedGameObjects.
            SceneManager.Instance.RemoveUnuseScenes();
            MemoryDataManager.Instance.RemoveAllUnUsedGameObjects(true);
            RemoveAllUnusedAssetbundles();
            MemoryCollect();
        }

        /// <summary>
        /// With an interval of 30 and a last touch at 100, no sweep happens before fixedTime 130.
        /// Each sweep resets the touch time, so sweeps in the listed scenes repeat at most once per
        /// interval.
        /// </summary>
        void FixedUpdate()
        {
            //if touch time/releasing manager destroy time<ConstTable.ObjectPoolCheckDestoryTime, do nothing
            if (Time.fixedTime < TouchDispatcher.Instance.LastTouchEventTime + ConstTable.ObjectPoolCheckDestoryTime)
            {
                return;
            }

            //if your state is on Station\WorldMap\ShipFactory, release all memory
            if (SceneManager.Instance.CurrSceneID == SceneID.Home
                || SceneManager.Instance.CurrSceneID == SceneID.WorldMap
                || SceneManager.Instance.CurrSceneID == SceneID.Factory)
            {
                MemoryDataManager.Instance.RemoveAllUnUsedGameObjects(false);
                RemoveAllUnusedAssetbundles();
                MemoryCollect();
            }
        }

        public Sprite LoadSprite(string objectPath)
        {
            // Prefixing UIAtlasFolder sends the path through the atlas branch of GetBundlePath, so
            // the bundle is the sprite's atlas directory.
            return LoadAsset<Sprite>(ConstTable.UIAtlasFolder + "/" + objectPath, true);
        }

        public GameObject LoadGameObject(string objectPath, Vector3 position = default(Vector3), Quaternion rotation = default(Quaternion))
        {
            GameObject ret = null;
            // Cleared so that a bundle left by an earlier load is not linked to this object if
            // this load fails.
            _TempAssetbundle = null;
            UnityEngine.Object obj = LoadAsset<UnityEngine.Object>(objectPath);

            if (obj != null)
            {
                ret = UnityEngine.MonoBehaviour.Instantiate(obj) as GameObject;

            }

            if (ret != null && ret.name.IndexOf("(Clone)") != -1)
            {
                // Instantiate appends "(Clone)", which is 7 characters, so removing the last 7
                // restores the prefab name.
                ret.name = ret.name.Substring(0, ret.name.Length - 7);
            }

            if (_TempAssetbundle != null)
            {
                _TempAssetbundle.AddRelatedGameObjects(ret);
            }

            // This test is case-sensitive on the caller's original path, since LoadAsset
            // lowercased only its own copy; "2d/gui/..." therefore skips the scaling.
            if (ret != null && (objectPath.StartsWith("2D/Gui") || objectPath.StartsWith("Initialize")))
            {
                CanvasScaler canvasScaler = ret.transform.GetComponent<CanvasScaler>();
                if (canvasScaler != null)
                {
                    int bigSize = Screen.height > Screen.width ? Screen.height : Screen.width;
                    int smallSize = Screen.height > Screen.width ? Screen.width : Screen.height;

                    Vector2 resolution = new Vector2(1136, 640);
                    canvasScaler.referenceResolution = resolution;
                    canvasScaler.matchWidthOrHeight = 1;
                    canvasScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;

                    // Screens within 0.01 of a 3:4 short-to-long ratio switch to 1024x768. For
                    // example, 2048x1536 gives 0.75 and switches, while 1920x1080 gives 0.5625 and
                    // keeps 1136x640. Matching is fully on height in both cases.
                    float ratio = smallSize * 1.0f / bigSize;

                    if(ratio > (3.0f / 4) - 0.01f && ratio <  (3.0f / 4) + 0.01f )
                    {
                        canvasScaler.referenceResolution = new Vector2(1024, 768);
                    }
                }
            }

            if (ret == null)
            {
                DebugInfo.Instance.Log("GameObject can not find " + objectPath, DebugInfo.LogLevel.Error);
            }
            else
            {
                // A zero position is treated as "not given", so an object asked for at the origin
                // keeps the prefab's position. Rotation is applied only when its Euler angles
                // differ from ConstTable.ZeroQuaternion's.
                if (position != default(Vector3))
                {
                    ret.transform.position = position;
                }
                if (rotation.eulerAngles != ConstTable.ZeroQuaternion.eulerAngles)
                {
                    ret.transform.rotation = rotation;
                }

            }
            return ret;
        }

        public T GetAsset<T>(string objectPath, bool cached = true) where T : UnityEngine.Object
        {
            // The cached flag is ignored; every call loads through LoadAsset with dependencies.
            return LoadAsset<T>(objectPath);
        }

        public GameObject GetGameObject(GameObject parentObj, string prefab, bool cached, Vector3 position, Quaternion rotation)
        {
            GameObject obj = null;
            if (prefab != string.Empty)
            {
                // Cached requests go through MemoryDataManager's pool, and uncached ones create a
                // fresh instance. An empty prefab name yields a new empty GameObject.
                if (cached)
                {
                    obj = MemoryDataManager.Instance.LoadGameObject(prefab, position, rotation, GameObjectType.GOT_NULL);
                }
                else
                {
                    obj = LoadGameObject(prefab, position, rotation);
                }
            }
            else
            {
                obj = new GameObject();

            }
            if (parentObj != null)
            {
                // Reparents under parentObj through HelperTool.ChangeParentAtOrigin, using the
                // same position and rotation.
                HelperTool.ChangeParentAtOrigin(obj, parentObj, position, rotation);
                return obj;
            }
            return obj;
        }

        public GameObject GetGameObject(GameObject parentObj = null, string prefab = "", bool cached = true)
        {
            // Passes a zero vector, so LoadGameObject's position check leaves the prefab position
            // as it is.
            return GetGameObject(parentObj, prefab, cached, new Vector3(), new Quaternion());
        }

    public static void UnloadGameObject(GameObject ga)
        {
            if (ga == null)
            {
                return;
            }

            bool bInPool = false;
            if (MemoryDataManager.Instance != null)
            {
                // Objects accepted back by MemoryDataManager are kept for reuse. Any other object,
                // or every object when no manager exists, is deactivated and destroyed.
                bInPool = MemoryDataManager.Instance.UnloadGameObject(ga);
            }


            if (!bInPool)
            {
                ga.SetActive(false);
                UnityEngine.Object.Destroy(ga);
            }
        }
    #endregion
}
