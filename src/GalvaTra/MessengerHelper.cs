/*
 * Keeps its GameObject alive across scene loads; the level-loaded callback does nothing.
 */
using UnityEngine;

namespace GalvaTra
{
    public sealed class MessengerHelper : MonoBehaviour
    {
		void Awake()
		{
			// 跳场景时候不删除
			DontDestroyOnLoad(gameObject);
		}
		
		public void OnLevelWasLoaded(int unused)
		{
		}
    }
}
