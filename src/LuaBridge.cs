/*
 * Base MonoBehaviour for calls from C# into Lua. The static Invoke overloads take the LuaMgr from
 * GameManager and call a named Lua function with zero to ten arguments; they do nothing if either
 * object is missing. An instance runs three virtual hooks, each behind its own flag: LuaUpdate
 * every frame, LuaFixedUpdate every fixed step, and LuaUpdatePerSecond at most once per second of
 * fixed time. DelayCall keeps at most one pending callback per owner object, and Update runs that
 * callback once Time.time reaches its due time.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LuaBridge : MonoBehaviour
{
	public bool EnabledFixedUpdate = false;
	public bool EnabledUpdate = false; 
	
	/// <summary>
	/// Holds the Time.fixedTime of the last per-second tick. The value 0 also means the tick is
	/// switched off.
	/// </summary>
	private float _updateTime = 0.0f;
	public bool EnabledUpdatePerSecond
	{
		get
		{
			return _updateTime != 0.0f;
		}
		set
		{
			if (value == true)
			{
				// Enabling starts the one-second window now, so the first tick comes about one
				// second later.
				_updateTime = Time.fixedTime;
			}
			else
			{
				_updateTime = 0.0f;
			}
		}
	}
	
	/// <summary>
	/// The due time is an absolute Time.time value in seconds, not a delay.
	/// </summary>
	class DelayCallItem
	{
		public float time;
		public delayCallFunc call;
	}
	/// <summary>
	/// Keyed by owner object and created on the first DelayCall. A second DelayCall for the same
	/// owner replaces the time and callback of the first.
	/// </summary>
	private Dictionary<UnityEngine.Object, DelayCallItem > _delayCalls = null;
	
	public delegate void delayCallFunc();
	private delayCallFunc _delayCallfunc;
	
	/// <summary>
	/// The GameManager check uses UnityEngine.Object's bool conversion, which is false for a
	/// missing or destroyed instance.
	/// </summary>
	public static void Invoke(string name)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name);
			}
		}
	}
	/// <summary>
	/// Each remaining overload repeats the same guard and differs only in how many arguments it
	/// passes on, up to ten.
	/// </summary>
	public static void Invoke(string name, object param1)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1);
			}
		}
	}	
	public static void Invoke(string name, object param1, object param2)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5, param6);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5, param6, param7);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5, param6, param7, param8);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8, object param9)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5, param6, param7, param8, param9);
			}
		}
	}
	public static void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8, object param9, object param10)
	{
		if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance)
		{
			LuaScriptMgr luaMgr = GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr;
			if (luaMgr != null)
			{
				luaMgr.CallLuaFunction(name, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10);
			}
		}
	}
	
	/// <summary>
	/// These hooks are empty here; subclasses override them and turn on the matching Enabled flag.
	/// </summary>
	protected virtual void LuaUpdate()
	{
		
	}
	
	protected virtual void LuaFixedUpdate()
	{
		
	}
	
	protected virtual void LuaUpdatePerSecond()
	{
		
	}
	
	/// <summary>
	/// LuaUpdate runs before the delayed calls in each frame.
	/// </summary>
	void Update()
	{
		if (EnabledUpdate)
		{
			LuaUpdate();
		}
		
		// Due calls are taken from a copy of the keys and removed before they run, so callbacks
		// may schedule or cancel calls while the loop runs.
		if (_delayCalls != null && _delayCalls.Count > 0)
		{
			foreach (var key in new List<UnityEngine.Object>(_delayCalls.Keys))
			{		
				DelayCallItem call;
				// An earlier callback in this same loop may have cancelled this key, so the lookup
				// has to be able to fail.
				if (!_delayCalls.TryGetValue(key, out call))
				{
					continue;
				}
				// Time.time is scaled game time. A call is due once the time equals or passes its
				// due time.
				if (Time.time >= call.time)
				{
					_delayCalls.Remove(key);
					if (call.call != null)
					{
						// The entry is already removed, so a callback may schedule a new call
						// for the same owner.
						call.call();
					}
				}
			}
		}
	}
	
	void FixedUpdate()
	{
		if (EnabledFixedUpdate)
		{
			LuaFixedUpdate();
		}
		
		if (EnabledUpdatePerSecond)
		{
			float currentTime = Time.fixedTime;
			// Example: with _updateTime 3.0 and 0.02 s steps, the hook first runs at the step
			// where fixedTime reaches 4.0. The window then restarts from that step's time.
			if (currentTime - _updateTime >= 1.0f)
			{
				LuaUpdatePerSecond();
				_updateTime = currentTime;
			}
		}
	}

	/// <summary>
	/// time is in seconds counted from now. A null obj makes the call belong to this bridge, and a
	/// null func schedules nothing. Example: DelayCall(2, f) at Time.time 10 is due at 12; calling
	/// it again at 11 with 2 moves it to 13.
	/// </summary>
	public void DelayCall(float time, delayCallFunc func, UnityEngine.Object obj = null)
	{
		if (func != null)
		{
			if (_delayCalls == null)
			{
				_delayCalls = new Dictionary<UnityEngine.Object, DelayCallItem >();
			}
			
			if (obj == null)
			{
				obj = this;
			}
			
			if (func != null)
			{
				if (!_delayCalls.ContainsKey(obj))
				{
					_delayCalls.Add(obj, new DelayCallItem());
				}
				DelayCallItem item = _delayCalls[obj];
				item.time = time + Time.time;
				item.call = func;
			}
		}
	}
	
	/// <summary>
	/// A null obj cancels the bridge's own call. If nothing is scheduled, or no call was ever
	/// scheduled, this does nothing.
	/// </summary>
	public void StopDelayCall( UnityEngine.Object obj)
	{
		if (_delayCalls != null)
		{
			if (obj == null)
			{
				obj = this;
			}
			
			if (_delayCalls.ContainsKey(obj))
			{
				_delayCalls.Remove(obj);
			}
		}
	}
}
