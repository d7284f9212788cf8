/*
 * Two identical component singletons that show in the hierarchy and are not passed to
 * DontDestroyOnLoad, so they go away with their scene. Their OnDestroy runs OnTerminate before the
 * base clears the static instance.
 */
using UnityEngine;

namespace GalvaTra
{
    public class UnitySingleton<T> : UnityAllSceneSingleton<T> where T : Component, IManagerBase
    {
        public UnitySingleton()
        {
        }

        public override HideFlags GetHideFlag()
        {
            return HideFlags.None;
        }

        public override bool DestoryOnLoad()
        {
            return false;
        }

        /// <summary>
        /// When Terminate is what destroys the object, OnTerminate runs once in Terminate and again
        /// here.
        /// </summary>
        public override void OnDestroy()
        {
            //强制单例同时释放
            OnTerminate();
            base.OnDestroy();
        }
    }

    public class UnitySingletonVisible<T> : UnityAllSceneSingleton<T> where T : Component, IManagerBase
    {
        public UnitySingletonVisible()
        {
        }

        public override HideFlags GetHideFlag()
        {
            return HideFlags.None;
        }

        public override bool DestoryOnLoad()
        {
            return false;
        }

        public override void OnDestroy()
        {
            //强制单例同时释放
            OnTerminate();
            base.OnDestroy();
        }
    }
}
