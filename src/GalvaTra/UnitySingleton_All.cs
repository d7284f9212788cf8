using UnityEngine;

namespace GalvaTra
{
    /// <summary>
    /// Component singleton on its own GameObject, created by Create and kept across scenes by
    /// default (DestoryOnLoad true). Instance is not lazy: it is null until Create or Awake.
    /// </summary>
    public class UnityAllSceneSingleton<T> : MonoBehaviour, IManagerBase where T : Component, IManagerBase
    {
        private static T _instance;
        private bool _initialized;

        public static T Instance
        {
            get { return _instance; }
        }

        public static T Create()
        {
            if (_instance == null)
            {
                // The object is named after T: GPAUnityHelper hands gameObject.name to Java as the
                // callback target.
                GameObject go = new GameObject(typeof(T).Name);
                _instance = go.AddComponent<T>();
                go.hideFlags = _instance.GetHideFlag();
                if (_instance.DestoryOnLoad())
                {
                    DontDestroyOnLoad(go);
                }
                _instance.Init();
            }
            return _instance;
        }

        public void Init()
        {
            if (!_initialized)
            {
                _initialized = true;
                OnInit();
            }
        }

        public void Terminate()
        {
            if (_initialized)
            {
                _initialized = false;
                OnTerminate();
            }
            if (ReferenceEquals(_instance, this))
            {
                _instance = null;
            }
            // OnTerminate may already have destroyed this object (GameManager destroys everything).
            if (this != null)
            {
                Destroy(gameObject);
            }
        }

        public virtual void OnInit()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public virtual HideFlags GetHideFlag()
        {
            return HideFlags.HideInHierarchy;
        }

        // true: not destroyed by a scene load (see Singleton<T>).
        public virtual bool DestoryOnLoad()
        {
            return true;
        }

        protected virtual void Awake()
        {
            if (_instance == null)
            {
                _instance = this as T;
            }
        }

        protected virtual void Start()
        {
        }

        public virtual void OnDestroy()
        {
            if (ReferenceEquals(_instance, this))
            {
                _instance = null;
            }
        }

        protected virtual void OnAppQuit()
        {
        }

        private void OnApplicationQuit()
        {
            OnAppQuit();
        }
    }
}
