/*
 * Plain C# singleton holder. Create builds T once with Activator, stores it in a static field and
 * initialises it; Instance stays null until then and becomes null again after Terminate. Init and
 * Terminate call OnInit and OnTerminate on the static instance, not on the object they are invoked
 * on.
 */
using System;
using UnityEngine;

namespace GalvaTra
{
    /// <summary>
    /// 基于堆的单例 需要手动实例化，用于C#自定义管理器
    /// 2014-12-6 单例池维护接口(接口类)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Singleton<T> : IManagerBase
        where T : IManagerBase
    {
        protected Singleton()
        {
        }

        protected static T ms_instance = default(T);

        bool _Initialized = false;

        public bool Initialized
        {
            get { return _Initialized; }
        }

        public static T Instance
        {
            get
            {
                return ms_instance;
            }
        }

        public static T Create()
        {
            if (ms_instance == null)
            {
                // T needs a public parameterless constructor for Activator.CreateInstance.
                ms_instance = Activator.CreateInstance<T>();
                ms_instance.Init();
            }

            return ms_instance;
        }

        public virtual HideFlags GetHideFlag()
		{
            return HideFlags.HideInHierarchy;
		}

        //2014-12-6 默认跳转场景后不销毁单例 
        public virtual bool DestoryOnLoad()
        {
            return true;
        }

        /// <summary>
        /// 为所有IManageredSingleton提供一致的初始化方式 实际执行自己创建的OnAwake方法 同时避免刷新场景时将其销毁
        /// </summary>
        public void Init()
        {
            if (!_Initialized)
            {
                // Needs ms_instance to be set already, which Create ensures before calling Init.
                ms_instance.OnInit();
                _Initialized = true;
            }
        }

        /// <summary>
        /// 游戏结束后自动清理单例
        /// </summary>
        public void Terminate()
        {
            if (Initialized && ms_instance != null)
            {
                ms_instance.OnTerminate();
            }

            // The static slot is cleared even when OnTerminate was skipped, so a later Create
            // builds a fresh instance.
            ms_instance = default(T);
        }

        /// <summary>
        /// 实例化后的回调函数方法(纯C#)或外层单例挂在GameObj上的回调函数(C#触发方法时机不定)
        /// </summary>
        public virtual void OnInit()
        {
        }

        /// <summary>
        /// 适用于手动释放单例，C#接口方法
        /// 一般来说需要析构的管理器继承IManger和Destroy本方法，单例自动调用
        /// 1,手动调用TerminateImmediately()
        /// 2,回主菜单自动执行
        /// </summary>
        public virtual void OnTerminate()
        {
        }
    }
}
