/// <summary>
/// Exposes RecruitScene objects to Lua scripts through the LuaInterface binding layer. Register
/// builds a table of method callbacks and three boolean field accessors, then hands both to
/// LuaScriptMgr.RegisterLib under the library name "RecruitScene". Each method callback takes self
/// from stack slot 1 and converts slots 2 onward to C# argument types. It then calls the
/// RecruitScene member of the same name and returns how many values it pushed back to Lua. Scripts
/// cannot construct instances, because New only raises a Lua error, so they work with objects that
/// reach Lua by other means. Register must run against a Lua state before scripts can resolve any
/// of these names.
/// </summary>
public class RecruitSceneWrap
{
	/// <summary>
	/// The class keeps no instance state; Lua reaches it only through the static callbacks handed
	/// over in Register.
	/// </summary>
	public RecruitSceneWrap() { }
	/// <summary>
	/// Computed once for the class and pushed by GetClassType on every call from Lua.
	/// </summary>
	static System.Type classType = typeof(RecruitScene);
	public static void Register(System.IntPtr L)
	{
		// Each entry maps a Lua-visible name to a callback, and scripts must use these names
		// exactly as spelled, including lower-case ones such as resetSceneGameObject and showUnit.
		// The last three entries pass method groups directly and rely on implicit conversion to
		// the delegate type. __eq is the Lua metamethod consulted when scripts compare two values
		// with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ShowScene", new LuaInterface.LuaCSFunction(ShowScene)),
			new LuaMethod("SetActive", new LuaInterface.LuaCSFunction(SetActive)),
			new LuaMethod("DeleteResource", new LuaInterface.LuaCSFunction(DeleteResource)),
			new LuaMethod("ShowDropBoxParticals", new LuaInterface.LuaCSFunction(ShowDropBoxParticals)),
			new LuaMethod("OnTimeEnd", new LuaInterface.LuaCSFunction(OnTimeEnd)),
			new LuaMethod("ShowDropBoxAnimation", new LuaInterface.LuaCSFunction(ShowDropBoxAnimation)),
			new LuaMethod("ShowAnimation", new LuaInterface.LuaCSFunction(ShowAnimation)),
			new LuaMethod("OnAnimationEnd", new LuaInterface.LuaCSFunction(OnAnimationEnd)),
			new LuaMethod("OnAnimationStart", new LuaInterface.LuaCSFunction(OnAnimationStart)),
			new LuaMethod("OnAnimation", new LuaInterface.LuaCSFunction(OnAnimation)),
			new LuaMethod("ResetDropBoxPartials", new LuaInterface.LuaCSFunction(ResetDropBoxPartials)),
			new LuaMethod("resetSceneGameObject", new LuaInterface.LuaCSFunction(resetSceneGameObject)),
			new LuaMethod("FixedRun", new LuaInterface.LuaCSFunction(FixedRun)),
			new LuaMethod("AfterSceneLoad", new LuaInterface.LuaCSFunction(AfterSceneLoad)),
			new LuaMethod("ResetScene", new LuaInterface.LuaCSFunction(ResetScene)),
			new LuaMethod("ShowItemAnimation", new LuaInterface.LuaCSFunction(ShowItemAnimation)),
			new LuaMethod("ShowNextItem", new LuaInterface.LuaCSFunction(ShowNextItem)),
			new LuaMethod("ShowDefaultScene", new LuaInterface.LuaCSFunction(ShowDefaultScene)),
			new LuaMethod("HideHeaderUI", new LuaInterface.LuaCSFunction(HideHeaderUI)),
			new LuaMethod("RotatedUint", new LuaInterface.LuaCSFunction(RotatedUint)),
			new LuaMethod("ShowUnitById", new LuaInterface.LuaCSFunction(ShowUnitById)),
			new LuaMethod("ShowShipById", new LuaInterface.LuaCSFunction(ShowShipById)),
			new LuaMethod("getMeshRender", new LuaInterface.LuaCSFunction(getMeshRender)),
			new LuaMethod("ShowPlaneById", new LuaInterface.LuaCSFunction(ShowPlaneById)),
			new LuaMethod("PreloadUnitPrefabs", new LuaInterface.LuaCSFunction(PreloadUnitPrefabs)),
			new LuaMethod("ExhibitionShip", new LuaInterface.LuaCSFunction(ExhibitionShip)),
			new LuaMethod("ExhibitionPlane", new LuaInterface.LuaCSFunction(ExhibitionPlane)),
			new LuaMethod("ShowOpenBoxAnimation", new LuaInterface.LuaCSFunction(ShowOpenBoxAnimation)),
			new LuaMethod("ShowOpenBoxParitical", new LuaInterface.LuaCSFunction(ShowOpenBoxParitical)),
			new LuaMethod("showUnit", new LuaInterface.LuaCSFunction(showUnit)),
			new LuaMethod("OnTouchLeftBox", new LuaInterface.LuaCSFunction(OnTouchLeftBox)),
			new LuaMethod("OnTouchMiddleBox", new LuaInterface.LuaCSFunction(OnTouchMiddleBox)),
			new LuaMethod("OnTouchRightBox", new LuaInterface.LuaCSFunction(OnTouchRightBox)),
			new LuaMethod("getBoxMoveTime", new LuaInterface.LuaCSFunction(getBoxMoveTime)),
			new LuaMethod("BeginToMoveBoxes", new LuaInterface.LuaCSFunction(BeginToMoveBoxes)),
			new LuaMethod("SetFreeCDTime", new LuaInterface.LuaCSFunction(SetFreeCDTime)),
			new LuaMethod("setTextCDTimg", new LuaInterface.LuaCSFunction(setTextCDTimg)),
			new LuaMethod("OnDelete", new LuaInterface.LuaCSFunction(OnDelete)),
			new LuaMethod("New", _CreateRecruitScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, so all three booleans are both readable and
		// writable from Lua, separately from the method table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isParticalsEnd", get_isParticalsEnd, set_isParticalsEnd),
			new LuaField("canTouchBox", get_canTouchBox, set_canTouchBox),
			new LuaField("itemAnimationEnd", get_itemAnimationEnd, set_itemAnimationEnd),
		};

		// Both tables are registered with the wrapped C# type, and BattleScene is passed as the
		// base type argument.
		LuaScriptMgr.RegisterLib(L, "RecruitScene", typeof(RecruitScene), regs, fields, typeof(BattleScene));
	}

	/// <summary>
	/// Bound as New, so any Lua attempt to construct a RecruitScene produces a Lua error and no
	/// object is created.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateRecruitScene(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "RecruitScene class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type and reports one result to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getter with the indexed object in slot 1. When that slot does not resolve to a
	/// RecruitScene, the error text depends on the Lua type found there: a table is reported as an
	/// unknown member, and anything else as indexing nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isParticalsEnd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isParticalsEnd");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isParticalsEnd on a nil value");
			}
		}

		// The 1 returned tells Lua to take exactly one value, this boolean, from the stack as the
		// result.
		LuaScriptMgr.Push(L, obj.isParticalsEnd);
		return 1;
	}

	/// <summary>
	/// Same lookup and the same two error messages as get_isParticalsEnd, applied to canTouchBox.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_canTouchBox(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canTouchBox");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canTouchBox on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.canTouchBox);
		return 1;
	}

	/// <summary>
	/// Same pattern again, for itemAnimationEnd.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_itemAnimationEnd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemAnimationEnd");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemAnimationEnd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.itemAnimationEnd);
		return 1;
	}

	/// <summary>
	/// Setters repeat the getters' handling when slot 1 does not resolve to a RecruitScene.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isParticalsEnd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isParticalsEnd");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isParticalsEnd on a nil value");
			}
		}

		// The new value is read from slot 3 and slot 2 is left unread, because an assignment
		// passes the object, the field name and then the value. Returning 0 gives Lua no results.
		obj.isParticalsEnd = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_canTouchBox(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canTouchBox");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canTouchBox on a nil value");
			}
		}

		// Value taken from slot 3, as in set_isParticalsEnd.
		obj.canTouchBox = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_itemAnimationEnd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RecruitScene obj = (RecruitScene)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemAnimationEnd");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemAnimationEnd on a nil value");
			}
		}

		// Value taken from slot 3, as in the other two setters.
		obj.itemAnimationEnd = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Every method wrapper below follows this shape. CheckArgsCount counts self, so 2 here means
	/// the object plus one argument. Self comes from slot 1 and the remaining arguments from slot 2
	/// onward.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowScene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Lua numbers arrive as doubles, and the int cast drops any fraction toward zero, so 3.9
		// becomes 3 and -3.9 becomes -3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowScene(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetActive(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// The flag comes from slot 2, the first slot after self.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteResource(System.IntPtr L)
	{
		// A count of 1 means the call carries only self, so this wrapper reads no further slots.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.DeleteResource();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowDropBoxParticals(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Slot 2 must resolve to a Transform, which is cast before being passed on.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.ShowDropBoxParticals(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTimeEnd(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.OnTimeEnd();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowDropBoxAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ShowDropBoxAnimation();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAnimation(System.IntPtr L)
	{
		// Three slots are expected: self, a GameObject in slot 2, and a number in slot 3 that is
		// narrowed to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ShowAnimation(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnAnimationEnd(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// The single argument is read as a Lua string from slot 2.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationEnd(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnAnimationStart(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimationStart(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The two strings are taken from slots 2 and 3 in that order and passed to OnAnimation in
		// the same order.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnAnimation(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetDropBoxPartials(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ResetDropBoxPartials();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int resetSceneGameObject(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.resetSceneGameObject();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FixedRun(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Called only when Lua invokes it through this binding, and it carries no arguments beyond
		// self.
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.FixedRun();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AfterSceneLoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.AfterSceneLoad();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetScene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ResetScene();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowItemAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.ShowItemAnimation(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowNextItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Slot 2 supplies the boolean that ShowNextItem receives.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowNextItem(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowDefaultScene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ShowDefaultScene();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HideHeaderUI(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.HideHeaderUI();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RotatedUint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.RotatedUint();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowUnitById(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// The id is narrowed from a Lua number to uint with the fraction dropped, so 12.0 and 12.7
		// both pass id 12.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowUnitById(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowShipById(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Same uint narrowing as ShowUnitById.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowShipById(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getMeshRender(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// This wrapper and getBoxMoveTime hand a value back. The result is pushed as a
		// UnityEngine.Object, and the 1 returned makes it the single Lua result.
		UnityEngine.Object o = obj.getMeshRender(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowPlaneById(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Same uint narrowing as the other ById wrappers.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowPlaneById(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PreloadUnitPrefabs(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.PreloadUnitPrefabs();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExhibitionShip(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ExhibitionShip();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ExhibitionPlane(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ExhibitionPlane();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowOpenBoxAnimation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.ShowOpenBoxAnimation();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowOpenBoxParitical(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Called by this exact spelling, ShowOpenBoxParitical, which must match the name
		// registered in Register.
		obj.ShowOpenBoxParitical();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int showUnit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.showUnit();
		return 0;
	}

	/// <summary>
	/// The three touch wrappers differ only in which RecruitScene method they call, and each of
	/// them takes self alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTouchLeftBox(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.OnTouchLeftBox();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTouchMiddleBox(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.OnTouchMiddleBox();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTouchRightBox(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.OnTouchRightBox();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getBoxMoveTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// The positions are read as Vector3 values from slots 2 and 3 in that order, so swapping
		// them in Lua swaps the arguments getBoxMoveTime receives.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float o = obj.getBoxMoveTime(arg0, arg1);
		// The float result is pushed, and returning 1 makes it the one value Lua gets back.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int BeginToMoveBoxes(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		obj.BeginToMoveBoxes();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFreeCDTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// An int narrowed from slot 2 comes first, then a string from slot 3, matching the
		// parameter order of SetFreeCDTime.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetFreeCDTime(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setTextCDTimg(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Registered and called under the spelling setTextCDTimg, so Lua must use that name.
		obj.setTextCDTimg();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDelete(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RecruitScene obj = (RecruitScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RecruitScene");
		// Takes self alone, like the other single-slot wrappers.
		obj.OnDelete();
		return 0;
	}

	/// <summary>
	/// Handler for the __eq metamethod: it compares the two operands in slots 1 and 2 and pushes
	/// one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare as equal and the result is true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The comparison uses UnityEngine.Object's overloaded == operator, which also treats a
		// destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
