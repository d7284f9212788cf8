/*
 * Manager contract with Init, OnInit and OnTerminate hooks, a Unity HideFlags query and a
 * DestoryOnLoad flag.
 */
using UnityEngine;
namespace GalvaTra{
	public interface IManagerBase
	{
		void Init();
		void OnInit();
		void OnTerminate();
		HideFlags GetHideFlag();
		bool DestoryOnLoad();
	}
}
