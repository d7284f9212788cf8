/*
 * Serves as the base for game scenes, tying a scene object's lifecycle to Lua callbacks and touch
 * dispatch. Awake runs Init, which calls the OnInit hook. LoadScene calls BeforeSceneLoad every
 * time, but OnLoadScene and AfterSceneLoad only on the first load, then activates the scene.
 * SetActive registers or removes the scene and its camera control with TouchDispatcher. A static
 * cache keeps objects alive across scene loads until ClearCacheScene destroys them.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(LayerOrderManager))]
public class SceneBase : TouchListener
{
	public SceneBase()
	{
	}

	/// <summary>
	/// Holds every object passed to this class's DontDestroyOnLoad, so ClearCacheScene can destroy
	/// them later.
	/// </summary>
	private static List<GameObject> _sceneCache = new List<GameObject>();

	public SceneID ID
	{
		get;
		set;
	}

	public CameraControl SceneCameraControl
	{
		get;
		set;
	}

	public Camera GetCamera()
	{
		if (SceneCameraControl == null)
		{
			return null;
		}

		// Uses the first camera found under the camera control, or null when none exists.
		Camera[] newCamera = SceneCameraControl.GetComponentsInChildren<Camera>();
		if (newCamera != null && newCamera.Length > 0)
		{
			return newCamera[0];
		}

		return null;
	}

	public static void ClearCacheScene()
	{
		for(int i = 0; i < _sceneCache.Count; i++)
		{
			GameObject go = _sceneCache[i];
			if(go != null)
			{
				DestroyImmediate(go);
			}
		}
		_sceneCache.Clear();
	}

	/// <summary>
	/// Hides Unity's DontDestroyOnLoad for subclasses so that persistent objects are also recorded
	/// in the cache.
	/// </summary>
	public static void DontDestroyOnLoad(GameObject obj)
	{
		GameObject.DontDestroyOnLoad(obj);
		_sceneCache.Add(obj);
	}
	
	protected void DontDestroyOnLoad()
	{
		DontDestroyOnLoad(this.gameObject);
	}

	public void Init()
	{
		OnInit();
	}
	
	public SceneLuaBridge GetSceneLuaBridge()
	{
		return _luaBridge;
	}

	protected virtual void OnInit()	{ }

	public bool LoadSync
	{
		get
		{
			return _LoadSync;
		}
		set
		{
			_LoadSync = value;
		}
	}

	public bool AllSceneDataLoaded
	{
		get
		{
			return _AllSceneDataLoaded;
		}
	}

	public void LoadScene()
	{
		BeforeSceneLoad();

		// The loaded flag is set even when OnLoadScene fails, so AfterSceneLoad is then skipped
		// for good and AllSceneDataLoaded stays false.
		if (!_SceneLoaded)
		{
			if (OnLoadScene())
			{
				AfterSceneLoad();
			}
			_SceneLoaded = true;
		}

		SetActive(true);
	}

	public void Unload()
	{
		// Touch listeners are removed before the unload hook runs.
		TouchDispatcher.Instance.RemoveTouchListener(this);
		TouchDispatcher.Instance.RemoveTouchListener(SceneCameraControl);

		OnUnload();
	}

	protected virtual void OnUnload()
	{
		if(_luaBridge)
		{
			_luaBridge.Invoke("OnSceneUnload");
		}
	}

	public virtual void OnDelete() { }

	public virtual void SetActive(bool flag)
	{
		bool oldActive = this.gameObject.activeSelf;
		this.gameObject.SetActive(flag);
		if(!oldActive)
		{
			//由非Active转Active状态调用此回调
			if(flag && GameManager.Instance.LuaMgr != null)
				GameManager.Instance.LuaMgr.CallLuaFunction("onSceneActive", GetType().Name);
		}
		if (flag)
		{
			// Listeners are added on every activation, not only on the transition; the scene
			// handler and camera use separate priorities.
			TouchDispatcher.Instance.AddTouchListener(this, TouchDispatcher.Priority.SceneHandler);
			TouchDispatcher.Instance.AddTouchListener(this.SceneCameraControl, TouchDispatcher.Priority.Camera);

			this.SetVisible(true);
		}
		else
		{
			TouchDispatcher.Instance.RemoveTouchListener(this);
			TouchDispatcher.Instance.RemoveTouchListener(this.SceneCameraControl);
		}
	}

	public virtual bool IsInSelectedState()
	{
		return false;
	}

	protected virtual bool OnLoadScene() { return true; }

	public void SetVisible(bool visible)
	{
		Camera camera = GetCamera();
		// The camera is changed only when its enabled state differs.
		if (camera && camera.enabled != visible)
		{
			camera.enabled = visible;
		}

	}

	protected virtual void BeforeSceneLoad() 
	{
		if(GameManager.Instance.LuaMgr != null)
			GameManager.Instance.LuaMgr.CallLuaFunction("beforeSceneLoad", GetType().Name);
	}
	public virtual void AfterSceneLoad() 
	{
		if(GameManager.Instance.LuaMgr != null)
			GameManager.Instance.LuaMgr.CallLuaFunction("afterSceneLoad", GetType().Name);
		// Marks data as loaded only after the Lua afterSceneLoad call.
		_AllSceneDataLoaded = true;
	}

	public virtual void Run(float dt) { }
	public virtual void FixedRun() { }

	private void Awake()
	{
		Init();
	}

	private bool _SceneLoaded; //场景是否已经加载
	private bool _AllSceneDataLoaded = false;

	//战斗场景开始结算界面切换 战斗场景-》飞行场景
	private bool uiEnable = true;  //ui开关
	private bool modelEnable = true; //战列舰模型开关
	private bool modelAnimatorEnable = true;  //.战列舰动状态
	private bool envEnable = true; //.环境开关
	private bool envObjectEnable = true; //.环境物件
	private bool envLightEnable = true; //.灯光
	protected SceneLuaBridge _luaBridge = null;
	protected bool _LoadSync = false; //异步加载相关 部分场景异步加载后需要第一帧才会显示ASSET模式下（加载后马上显示） 这个开关可以解决该问题 true 场景加载第一帧才显示
}
