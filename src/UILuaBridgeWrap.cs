/// <summary>
/// Makes UILuaBridge callable from Lua by registering sixteen functions under the name UILuaBridge,
/// with LuaBridge as the parent type and no fields. Every callback takes the instance from stack
/// slot 1 and converts the remaining slots to C# values. It then calls the matching UILuaBridge
/// method, pushes any result, and returns the number of pushed values, as the Lua C API expects.
/// Where UILuaBridge has several overloads, the wrapper picks one at run time from the argument
/// count. When counts collide, it uses a CheckTypes test on the slots. A call that fits no branch
/// raises a Lua error naming the method.
/// </summary>
public class UILuaBridgeWrap
{
	public UILuaBridgeWrap()
	{
	}

	private static System.Type classType = typeof(UILuaBridge);

	public static void Register(System.IntPtr L)
	{
		// Each entry binds a Lua-visible name to a static callback. Scripts must call these exact
		// names, including the lowercase close.
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("GetMainComponent", GetMainComponent),
			new LuaInterface.LuaMethod("Invoke", Invoke),
			new LuaInterface.LuaMethod("close", close),
			new LuaInterface.LuaMethod("SetBtnSpriteState", SetBtnSpriteState),
			new LuaInterface.LuaMethod("GetLocalPositionInRectangle", GetLocalPositionInRectangle),
			new LuaInterface.LuaMethod("GetWorldPosition", GetWorldPosition),
			new LuaInterface.LuaMethod("GetLocalPositionInRectangleByWorldPosition", GetLocalPositionInRectangleByWorldPosition),
			new LuaInterface.LuaMethod("GetWorldPositionInRectangleByWorldMapGrid", GetWorldPositionInRectangleByWorldMapGrid),
			new LuaInterface.LuaMethod("GetLocalPositionInRectangleByWorldMapGrid", GetLocalPositionInRectangleByWorldMapGrid),
			new LuaInterface.LuaMethod("GetCrossInfoByWorldPosition", GetCrossInfoByWorldPosition),
			new LuaInterface.LuaMethod("PlayAnimation", PlayAnimation),
			new LuaInterface.LuaMethod("PlayAnimations", PlayAnimations),
			new LuaInterface.LuaMethod("SampleAnimation", SampleAnimation),
			new LuaInterface.LuaMethod("New", _CreateUILuaBridge),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
			new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};


		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
		};

		// The field array is empty, so this wrapper registers no field accessors for UILuaBridge.
		LuaScriptMgr.RegisterLib(L, "UILuaBridge", typeof(UILuaBridge), regs, fields, typeof(LuaBridge));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUILuaBridge(System.IntPtr L)
	{
		// Bound to New: Lua cannot construct a UILuaBridge, so scripts work only with instances
		// that already exist on the C# side.
		LuaInterface.LuaDLL.luaL_error(L, "UILuaBridge class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the System.Type of UILuaBridge and reports one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMainComponent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		// Slot 2 is read as a string and passed straight to GetMainComponent.
		string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Component o = obj.GetMainComponent(luaObjName);
		// The cast to UnityEngine.Object makes C# choose the Push overload that takes a
		// UnityEngine.Object.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Invoke(System.IntPtr L)
	{
		// Invoke is dispatched only on the stack size, with no type checks. Slot 1 is the instance
		// and slot 2 the name string. Each further slot becomes one object argument read by
		// GetVarObject, up to eight. For example, bridge:Invoke("Refresh", 3, true) leaves 4
		// values on the stack and calls obj.Invoke("Refresh", param01, param02).
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Each branch reads the instance and name the same way; only the number of
			// GetVarObject reads changes.
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			obj.Invoke(luaObjName);
			return 0;
		}
		else if (count == 3)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			obj.Invoke(luaObjName, param01);
			return 0;
		}
		else if (count == 4)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			obj.Invoke(luaObjName, param01, param02);
			return 0;
		}
		else if (count == 5)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			obj.Invoke(luaObjName, param01, param02, param03);
			return 0;
		}
		else if (count == 6)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			object param04 = LuaScriptMgr.GetVarObject(L, 6);
			obj.Invoke(luaObjName, param01, param02, param03, param04);
			return 0;
		}
		else if (count == 7)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			object param04 = LuaScriptMgr.GetVarObject(L, 6);
			object param05 = LuaScriptMgr.GetVarObject(L, 7);
			obj.Invoke(luaObjName, param01, param02, param03, param04, param05);
			return 0;
		}
		else if (count == 8)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			object param04 = LuaScriptMgr.GetVarObject(L, 6);
			object param05 = LuaScriptMgr.GetVarObject(L, 7);
			object param06 = LuaScriptMgr.GetVarObject(L, 8);
			obj.Invoke(luaObjName, param01, param02, param03, param04, param05, param06);
			return 0;
		}
		else if (count == 9)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			object param04 = LuaScriptMgr.GetVarObject(L, 6);
			object param05 = LuaScriptMgr.GetVarObject(L, 7);
			object param06 = LuaScriptMgr.GetVarObject(L, 8);
			object param07 = LuaScriptMgr.GetVarObject(L, 9);
			obj.Invoke(luaObjName, param01, param02, param03, param04, param05, param06, param07);
			return 0;
		}
		else if (count == 10)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			string luaObjName = LuaScriptMgr.GetLuaString(L, 2);
			object param01 = LuaScriptMgr.GetVarObject(L, 3);
			object param02 = LuaScriptMgr.GetVarObject(L, 4);
			object param03 = LuaScriptMgr.GetVarObject(L, 5);
			object param04 = LuaScriptMgr.GetVarObject(L, 6);
			object param05 = LuaScriptMgr.GetVarObject(L, 7);
			object param06 = LuaScriptMgr.GetVarObject(L, 8);
			object param07 = LuaScriptMgr.GetVarObject(L, 9);
			object param08 = LuaScriptMgr.GetVarObject(L, 10);
			obj.Invoke(luaObjName, param01, param02, param03, param04, param05, param06, param07, param08);
			return 0;
		}
		// Reached with fewer than two or more than ten stack values, that is, with no name or with
		// more than eight extra arguments. luaL_error raises a Lua error, and the return only
		// satisfies C#.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UILuaBridge.Invoke");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int close(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// close takes nothing beyond the instance and pushes nothing back.
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		obj.close();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBtnSpriteState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		// Slot 2 is read with Button given as the expected type. Slots 3 to 5 are three strings
		// passed through in order.
		UnityEngine.UI.Button obj1 = (UnityEngine.UI.Button)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Button));
		string obj2 = LuaScriptMgr.GetLuaString(L, 3);
		string obj3 = LuaScriptMgr.GetLuaString(L, 4);
		string obj4 = LuaScriptMgr.GetLuaString(L, 5);
		obj.SetBtnSpriteState(obj1, obj2, obj3, obj4);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionInRectangle(System.IntPtr L)
	{
		// All three overloads take three stack values, so the count alone cannot pick one.
		// CheckTypes tests the slots starting at 1, and the first matching branch wins, so the
		// order of the branches decides any ambiguous call.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// A Vector3 arrives from Lua as a table, hence the LuaTable check. This branch takes a
		// position and then a Transform, and it is the only branch that returns a Vector3.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UILuaBridge), typeof(LuaInterface.LuaTable), typeof(UnityEngine.Transform)))
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Vector3 obj1 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Transform obj2 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 3);
			UnityEngine.Vector3 o = obj.GetLocalPositionInRectangle(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UILuaBridge), typeof(UnityEngine.Transform), typeof(LuaInterface.LuaTable)))
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Transform obj1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.Vector3 obj2 = LuaScriptMgr.GetVector3(L, 3);
			UnityEngine.Vector2 o = obj.GetLocalPositionInRectangle(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UILuaBridge), typeof(UnityEngine.GameObject), typeof(UnityEngine.Transform)))
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.GameObject obj1 = (UnityEngine.GameObject)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.Transform obj2 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 3);
			UnityEngine.Vector2 o = obj.GetLocalPositionInRectangle(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Three values of any other type combination, or any other count, end here with a Lua
		// error.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UILuaBridge.GetLocalPositionInRectangle");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWorldPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		// The Transform is read with GetUnityObject and an expected type, not with the plain
		// GetLuaObject cast used in the overloaded branches above.
		UnityEngine.Transform obj1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 o = obj.GetWorldPosition(obj1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionInRectangleByWorldPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		// Slot 2 is converted with GetVector3, the same conversion the LuaTable branches above
		// use.
		UnityEngine.Vector3 obj1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.GetLocalPositionInRectangleByWorldPosition(obj1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWorldPositionInRectangleByWorldMapGrid(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		// The grid coordinate arrives as a Vector2 and slot 3 as a boolean. The method below reads
		// the same pair and differs only in the UILuaBridge method it calls.
		UnityEngine.Vector2 obj1 = LuaScriptMgr.GetVector2(L, 2);
		System.Boolean obj2 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Vector3 o = obj.GetWorldPositionInRectangleByWorldMapGrid(obj1, obj2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetLocalPositionInRectangleByWorldMapGrid(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		UnityEngine.Vector2 obj1 = LuaScriptMgr.GetVector2(L, 2);
		System.Boolean obj2 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Vector3 o = obj.GetLocalPositionInRectangleByWorldMapGrid(obj1, obj2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCrossInfoByWorldPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		UnityEngine.Vector2 obj1 = LuaScriptMgr.GetVector2(L, 2);
		// The Lua number is cast to float to match the C# parameter, and slot 4 is converted to a
		// Vector3.
		float obj2 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector3 obj3 = LuaScriptMgr.GetVector3(L, 4);
		UnityEngine.Vector3 o = obj.GetCrossInfoByWorldPosition(obj1, obj2, obj3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAnimation(System.IntPtr L)
	{
		// A count of 2 is accepted without a type test and goes to the Animation overload. With 3
		// values, CheckTypes tells an Animation first argument from a string one.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Animation obj1 = (UnityEngine.Animation)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Animation));
			float o = obj.PlayAnimation(obj1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UILuaBridge), typeof(UnityEngine.Animation), typeof(bool)))
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Animation obj1 = (UnityEngine.Animation)LuaScriptMgr.GetLuaObject(L, 2);
			// lua_toboolean follows Lua truthiness, but the preceding CheckTypes has already asked
			// for bool in slot 3.
			System.Boolean obj2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			float o = obj.PlayAnimation(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UILuaBridge), typeof(string), typeof(bool)))
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			// This branch handles a string in slot 2 paired with a boolean. A string with any
			// other third value falls through to the error below.
			string obj1 = LuaScriptMgr.GetString(L, 2);
			System.Boolean obj2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
			float o = obj.PlayAnimation(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UILuaBridge.PlayAnimation");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAnimations(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Neither branch checks types. Slot 2 becomes a Component array through GetArrayObject,
		// and a third value, if present, is read as the boolean for the two-parameter overload.
		if (count == 2)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Component[] obj1 = LuaScriptMgr.GetArrayObject<UnityEngine.Component>(L, 2);
			float o = obj.PlayAnimations(obj1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
			UnityEngine.Component[] obj1 = LuaScriptMgr.GetArrayObject<UnityEngine.Component>(L, 2);
			System.Boolean obj2 = LuaScriptMgr.GetBoolean(L, 3);
			float o = obj.PlayAnimations(obj1, obj2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Any count other than 2 or 3 raises this Lua error.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UILuaBridge.PlayAnimations");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SampleAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UILuaBridge obj = (UILuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaBridge");
		string obj1 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 2 is read as a string and slot 3 as a number cast to float; nothing is pushed back.
		float obj2 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SampleAnimation(obj1, obj2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through as, so the == below
		// compares possibly null references using UnityEngine.Object's operator.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
