/*
 * Exposes the GuideMask graphic to Lua, registering it under the name GuideMask with
 * MaskableGraphic as the base type. It binds seven component methods, plus Lua's New, GetClassType
 * and __eq. It also binds five fields. mIsWeakGuide, mIsHardGuide, finger and guideObject have
 * both a getter and a setter, while maskRect can only be read. Getters and setters first resolve
 * argument 1 to the GuideMask and raise a Lua error when it does not resolve. Methods read self
 * and their arguments from fixed stack positions, call the component, and return how many values
 * they pushed.
 */
using System;
using LuaInterface;

public class GuideMaskWrap
{
	public GuideMaskWrap()
	{
	}

	/// <summary>
	/// Type value that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(GuideMask);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsRaycastLocationValid", new LuaCSFunction(GuideMaskWrap.IsRaycastLocationValid)),
			new LuaMethod("ResetMask", new LuaCSFunction(GuideMaskWrap.ResetMask)),
			new LuaMethod("UpdateUIGuideMask", new LuaCSFunction(GuideMaskWrap.UpdateUIGuideMask)),
			new LuaMethod("UpdateSceneGuideMask", new LuaCSFunction(GuideMaskWrap.UpdateSceneGuideMask)),
			new LuaMethod("GetAttackGuideEndPos", new LuaCSFunction(GuideMaskWrap.GetAttackGuideEndPos)),
			new LuaMethod("GetAttackGuideStartPos", new LuaCSFunction(GuideMaskWrap.GetAttackGuideStartPos)),
			new LuaMethod("GetFingerPosition", new LuaCSFunction(GuideMaskWrap.GetFingerPosition)),
			new LuaMethod("New", new LuaCSFunction(GuideMaskWrap._CreateGuideMask)),
			new LuaMethod("GetClassType", new LuaCSFunction(GuideMaskWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(GuideMaskWrap.Lua_Eq))
		};
		// Each LuaField pairs a getter with a setter. maskRect passes null for its setter, so no
		// binding exists for assigning it from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mIsWeakGuide", new LuaCSFunction(GuideMaskWrap.get_mIsWeakGuide), new LuaCSFunction(GuideMaskWrap.set_mIsWeakGuide)),
			new LuaField("mIsHardGuide", new LuaCSFunction(GuideMaskWrap.get_mIsHardGuide), new LuaCSFunction(GuideMaskWrap.set_mIsHardGuide)),
			new LuaField("finger", new LuaCSFunction(GuideMaskWrap.get_finger), new LuaCSFunction(GuideMaskWrap.set_finger)),
			new LuaField("guideObject", new LuaCSFunction(GuideMaskWrap.get_guideObject), new LuaCSFunction(GuideMaskWrap.set_guideObject)),
			new LuaField("maskRect", new LuaCSFunction(GuideMaskWrap.get_maskRect), null)
		};
		LuaScriptMgr.RegisterLib(L, "GuideMask", typeof(GuideMask), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGuideMask(IntPtr L)
	{
		// Calling GuideMask.New from Lua raises this error, so scripts can only use GuideMask
		// instances that already exist.
		LuaDLL.luaL_error(L, "GuideMask class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideMaskWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mIsWeakGuide(IntPtr L)
	{
		// Every getter in this file follows the same pattern. Argument 1 is the object being
		// indexed. When it is not a GuideMask, a Lua table is reported as an unknown member and
		// any other value as indexing nil.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsWeakGuide");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsWeakGuide on a nil value");
			}
		}
		LuaScriptMgr.Push(L, guideMask.mIsWeakGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mIsHardGuide(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsHardGuide");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsHardGuide on a nil value");
			}
		}
		LuaScriptMgr.Push(L, guideMask.mIsHardGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_finger(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finger on a nil value");
			}
		}
		// The cast picks the UnityEngine.Object overload of Push, so the RectTransform reaches Lua
		// as a Unity object reference. guideObject and maskRect are pushed the same way.
		LuaScriptMgr.Push(L, (UnityEngine.Object)guideMask.finger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_guideObject(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideObject on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)guideMask.guideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maskRect(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskRect on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)guideMask.maskRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mIsWeakGuide(IntPtr L)
	{
		// Setters check argument 1 the same way as the getters, with the same two error messages.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsWeakGuide");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsWeakGuide on a nil value");
			}
		}
		// The value is at stack index 3. Under the Lua __newindex convention, index 1 is the
		// object, index 2 is the field name, and index 3 is the assigned value. The Lua value is
		// converted with GetBoolean.
		guideMask.mIsWeakGuide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mIsHardGuide(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mIsHardGuide");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mIsHardGuide on a nil value");
			}
		}
		guideMask.mIsHardGuide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_finger(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finger on a nil value");
			}
		}
		// The assigned value is read as a Unity object of type RectTransform and cast to it.
		guideMask.finger = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_guideObject(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideMask guideMask = (GuideMask)luaobject;
		if (guideMask == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideObject on a nil value");
			}
		}
		// The value must resolve as a GuideObject. UpdateUIGuideMask and UpdateSceneGuideMask take
		// the narrower UIGuideObject and SceneGuideObject types instead.
		guideMask.guideObject = (GuideObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GuideObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		// Takes three values: self, a screen point read as a Vector2, and the Camera behind the
		// event. Only the boolean the component returns is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		UnityEngine.Vector2 screenPoint = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera eventCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool flag = guideMask.IsRaycastLocationValid(screenPoint, eventCamera);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetMask(IntPtr L)
	{
		// Takes only self and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		guideMask.ResetMask();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUIGuideMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		// Argument 2 must resolve as a UIGuideObject, which is then handed to the mask.
		UIGuideObject guideObj = (UIGuideObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UIGuideObject));
		guideMask.UpdateUIGuideMask(guideObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateSceneGuideMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		// Argument 2 must resolve as a SceneGuideObject. This is the scene-object counterpart of
		// UpdateUIGuideMask.
		SceneGuideObject sceneGuideObj = (SceneGuideObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(SceneGuideObject));
		guideMask.UpdateSceneGuideMask(sceneGuideObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttackGuideEndPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		// Pushes a single Vector2 result and takes no arguments besides self.
		// GetAttackGuideStartPos below has the same shape.
		UnityEngine.Vector2 attackGuideEndPos = guideMask.GetAttackGuideEndPos();
		LuaScriptMgr.Push(L, attackGuideEndPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttackGuideStartPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		UnityEngine.Vector2 attackGuideStartPos = guideMask.GetAttackGuideStartPos();
		LuaScriptMgr.Push(L, attackGuideStartPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFingerPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideMask guideMask = (GuideMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideMask");
		// Unlike the two attack-guide positions, this result is a Vector3, so Lua receives three
		// components.
		UnityEngine.Vector3 fingerPosition = guideMask.GetFingerPosition();
		LuaScriptMgr.Push(L, fingerPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Registered as __eq. Values that are not UnityEngine.Object become null, and Unity's
		// overloaded == decides the result. Under that operator a destroyed object compares equal
		// to null.
		UnityEngine.Object o = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool flag = o == @object;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
