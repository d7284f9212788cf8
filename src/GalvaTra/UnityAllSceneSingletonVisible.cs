/*
 * Component singleton that stays visible in the hierarchy; because DestoryOnLoad returns true,
 * Create passes it to DontDestroyOnLoad and it survives scene loads, while OnInit does nothing.
 */
using UnityEngine;

namespace GalvaTra
{
    public class UnityAllSceneSingletonVisible<T> : UnityAllSceneSingleton<T> where T : Component, IManagerBase
    {
        public UnityAllSceneSingletonVisible()
        {
        }

        public override void OnInit()
        {
          
        }

        public override HideFlags GetHideFlag()
        {
            return HideFlags.None;
        }

        public override bool DestoryOnLoad()
        {
            return true;
        }


    }
}
