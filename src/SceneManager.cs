using System.Collections.Generic;
using UnityEngine;
using GalvaTra;
using DG.Tweening;

/// <summary>
/// Scene state machine: maps each SceneID to its Unity scene (named like the id) and to the cached
/// scene object, switches scenes behind a Loading or Black overlay, keeps the 0..100 loading
/// progress, and drives the current scene each frame.
/// </summary>
public class SceneManager : UnityAllSceneSingleton<SceneManager>
{
    public class SceneTransitionData
    {
        public string SceneName;
        public SceneBase SceneContentRoot;
    }

    private Dictionary<SceneID, SceneTransitionData> _sceneData = new Dictionary<SceneID, SceneTransitionData>();
    private AsyncOperation _loadingOperation;
    private int _loadingProcess;
    private SceneID _lastSceneID;
    private SceneID _nextSceneID;
    private SceneBase _afterLoadScene;

    public uint _curShipUuid;

    public Texture2D SceneTexture { get; set; }
    public SceneID CurrSceneID { get; set; }
    public SceneID LastSceneID { get { return _lastSceneID; } }
    public SceneID NextSceneID { get { return _nextSceneID; } }
    public SceneBase CurrentScene { get; set; }
    public EditorStatus HomeEditorStatus { get; set; }
    public bool LoadingOver { get; set; }
    public string BattleSceneMapName { get; set; }
    public string SpecailCameraPath { get; set; } = string.Empty;

    public uint CurShipUuid
    {
        get { return _curShipUuid; }
        set { _curShipUuid = value; }
    }

    public SceneTransitionData GetSceneData(SceneID id)
    {
        SceneTransitionData data;
        if (!_sceneData.TryGetValue(id, out data))
        {
            data = new SceneTransitionData();
            data.SceneName = id.ToString();
            _sceneData[id] = data;
        }
        return data;
    }

    public SceneBase GetScene(SceneID id)
    {
        SceneTransitionData data;
        if (_sceneData.TryGetValue(id, out data) && data.SceneContentRoot != null)
        {
            return data.SceneContentRoot;
        }
        return null;
    }

    public T GetSceneRoot<T>(SceneID id) where T : SceneBase
    {
        return GetScene(id) as T;
    }

    public HomeScene GetHomeScene()
    {
        return GetSceneRoot<HomeScene>(SceneID.Home);
    }

    public void SetNextScene(SceneID id)
    {
        _lastSceneID = CurrSceneID;
        _nextSceneID = id;
        _loadingProcess = 0;
        _afterLoadScene = null;
        LoadingOver = false;
        ScreenShotToToTexture();

        if (CurrentScene != null)
        {
            CurrentScene.Unload();
        }

        // Scene objects live under their SceneRoot, which the level load destroys: detached, the
        // ones kept by SceneBase.DontDestroyOnLoad survive it and SceneRoot parents them again.
        foreach (SceneTransitionData data in _sceneData.Values)
        {
            if (data.SceneContentRoot != null)
            {
                data.SceneContentRoot.transform.parent = null;
            }
        }

        // Both overlays destroy themselves once LoadingOver is true.
        if (GetScene(id) != null)
        {
            new GameObject("Loading").AddComponent<BlackLoading>();
        }
        else
        {
            new GameObject("Loading").AddComponent<Loading>();
        }

        _loadingOperation = Application.LoadLevelAsync(GetSceneData(id).SceneName);
    }

    public void ReloadScene()
    {
        SetNextScene(CurrSceneID);
    }

    public void RecoverPreScene()
    {
        SetNextScene(_lastSceneID);
    }

    /// <summary>
    /// Switches to a cached scene at once, without a level load; other scenes go through
    /// SetNextScene.
    /// </summary>
    public void ShowScene(SceneID id)
    {
        SceneBase scene = GetScene(id);
        if (scene == null)
        {
            SetNextScene(id);
            return;
        }
        if (CurrentScene != null && CurrentScene != scene)
        {
            CurrentScene.SetActive(false);
        }
        _lastSceneID = CurrSceneID;
        CurrentScene = scene;
        CurrSceneID = id;
        scene.SetActive(true);
    }

    public void RemoveUnuseScenes()
    {
        List<SceneID> unused = new List<SceneID>();
        foreach (KeyValuePair<SceneID, SceneTransitionData> pair in _sceneData)
        {
            if (pair.Value.SceneContentRoot == null)
            {
                unused.Add(pair.Key);
            }
        }
        for (int i = 0; i < unused.Count; ++i)
        {
            _sceneData.Remove(unused[i]);
        }
    }

    public AsyncOperation GetLoadingProgress()
    {
        return _loadingOperation;
    }

    public void UpdateLoadingState(int cur, int max = 100)
    {
        _loadingProcess = max > 0 ? Mathf.Clamp(cur * 100 / max, 0, 100) : 100;
        if (cur >= max)
        {
            LoadingOver = true;
        }
    }

    public int GetLoadingProcess()
    {
        return _loadingProcess;
    }

    public Camera GetSceneCamera()
    {
        return CurrentScene != null ? CurrentScene.GetCamera() : null;
    }

    /// <summary>
    /// The UI is drawn by its own cameras (the scene cameras drop the UI layers).
    /// </summary>
    public Camera GetUICamera()
    {
        Camera[] cameras = Camera.allCameras;
        for (int i = 0; i < cameras.Length; ++i)
        {
            if ((cameras[i].cullingMask & LayerManager.UIMask) != 0 && cameras[i] != GetSceneCamera())
            {
                return cameras[i];
            }
        }
        return null;
    }

    public void MoveCameras(Vector3 position, Vector3 eulerAngles, float duration)
    {
        Camera camera = GetSceneCamera();
        if (camera != null)
        {
            camera.transform.DOMove(position, duration);
            camera.transform.DORotate(eulerAngles, duration);
        }
    }

    public void SetBlur(bool blur)
    {
        if (CurrentScene != null && CurrentScene.SceneCameraControl != null)
        {
            CurrentScene.SceneCameraControl.SetBlur(blur);
        }
    }

    /// <summary>
    /// Nothing is rendered, so the snapshot is a blank screen-sized texture (BlackLoading's
    /// background).
    /// </summary>
    public void ScreenShotToToTexture()
    {
        SceneTexture = new Texture2D(Screen.width, Screen.height);
    }

    // The scene being left is not driven while the next level loads.
    private bool IsCurrentSceneActive()
    {
        return (_loadingOperation == null || _loadingOperation.isDone) && CurrentScene != null
            && CurrentScene.gameObject.activeInHierarchy;
    }

    private void Update()
    {
        bool levelLoaded = _loadingOperation != null && _loadingOperation.isDone && CurrSceneID == _nextSceneID && CurrentScene != null;
        // Scenes whose OnLoadScene returns false finish in a coroutine; once it is done (LoadSync set, or the load it
        // reports has reached 100) the scene gets its AfterSceneLoad, once a load, even when it throws.
        if (levelLoaded && !CurrentScene.AllSceneDataLoaded && CurrentScene != _afterLoadScene && (CurrentScene.LoadSync || _loadingProcess >= 100))
        {
            _afterLoadScene = CurrentScene;
            CurrentScene.AfterSceneLoad();
        }
        // Scenes that never report 100 are done once the level is loaded and their data is in.
        if (!LoadingOver && levelLoaded && CurrentScene.AllSceneDataLoaded)
        {
            UpdateLoadingState(100);
        }
        if (IsCurrentSceneActive())
        {
            CurrentScene.Run(Time.deltaTime);
        }
    }

    private void FixedUpdate()
    {
        if (IsCurrentSceneActive())
        {
            CurrentScene.FixedRun();
        }
    }
}
