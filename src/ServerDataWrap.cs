/*
 * Makes ServerData usable from Lua scripts through the LuaInterface bridge. Register publishes a
 * constructor, a type query and six getter/setter pairs under the global name "ServerData". Each
 * callback reads its arguments from the Lua stack at L: index 1 holds the target object, and for
 * setters index 3 holds the new value. Getters push one result and return 1, while setters return
 * 0. Every accessor resolves the object at index 1 and raises a Lua error when it is null.
 * Register must run before scripts touch ServerData.
 */
using LuaInterface;

public class ServerDataWrap
{
	public ServerDataWrap()
	{ }

	/// <summary>
	/// Computed once and pushed by GetClassType, so every call hands Lua the same Type object.
	/// </summary>
	private static System.Type classType = typeof(ServerData);

	public static void Register(System.IntPtr L)
	{
		// Static functions Lua reaches on the ServerData table itself rather than on an instance.
		LuaMethod[] data = new LuaMethod[] 
		{
			new LuaMethod("New", _CreateServerData),
			new LuaMethod("GetClassType", GetClassType),

		};

		// Each entry binds a member name that scripts index to its getter and setter callbacks
		// below.
		LuaField[] field = new LuaField[] 
		{
			new LuaField("ServerId", get_ServerId, set_ServerId),
			new LuaField("ServerName", get_ServerName, set_ServerName),
			new LuaField("ServerChineseName", get_ServerChineseName, set_ServerChineseName),
			new LuaField("ServerEnglishName", get_ServerEnglishName, set_ServerEnglishName),
			new LuaField("HttpConnectIP", get_HttpConnectIP, set_HttpConnectIP),
			new LuaField("Zones", get_Zones, set_Zones),
		};

		// Binds the method and field tables to the name "ServerData" for the ServerData type.
		LuaScriptMgr.RegisterLib(L, "ServerData", typeof(ServerData), data, field, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateServerData(System.IntPtr L)
	{
		// lua_gettop gives the argument count, and New accepts only zero arguments. For example,
		// ServerData.New() has count 0 and returns one new object, while ServerData.New(5) has
		// count 1 and raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ServerData obj = new ServerData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so in standard Lua the
			// return 0 below is not reached.
			LuaDLL.luaL_error(L, "invalid arguments to method: ServerData.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ServerId(System.IntPtr L)
	{
		// Index 1 is the value being indexed, mapped back to its C# object. The cast throws if
		// that object is of another type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			// A table at index 1 is reported as an unknown member. Any other value, such as nil,
			// gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerId on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.ServerId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ServerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ServerName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ServerChineseName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerChineseName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerChineseName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ServerChineseName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ServerEnglishName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerEnglishName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerEnglishName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ServerEnglishName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HttpConnectIP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HttpConnectIP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HttpConnectIP on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HttpConnectIP);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Zones(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Zones");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Zones on a nil value");
			}
		}

		// Zones goes out through PushObject, while the other getters use Push.
		LuaScriptMgr.PushObject(L, obj.Zones);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ServerId(System.IntPtr L)
	{
		// Setters check the receiver the same way the getters do before assigning anything.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerId on a nil value");
			}
		}

		// Index 2 holds the member key and index 3 the assigned value. The number is cast to int,
		// which drops any fraction, so 3.9 stores 3.
		obj.ServerId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ServerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerName on a nil value");
			}
		}

		// The string setters read index 3 as a string and assign it unchanged.
		obj.ServerName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ServerChineseName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerChineseName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerChineseName on a nil value");
			}
		}

		obj.ServerChineseName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ServerEnglishName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ServerEnglishName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ServerEnglishName on a nil value");
			}
		}

		obj.ServerEnglishName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HttpConnectIP(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HttpConnectIP");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HttpConnectIP on a nil value");
			}
		}

		obj.HttpConnectIP = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Zones(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ServerData obj = (ServerData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Zones");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Zones on a nil value");
			}
		}

		// GetNetObject fetches index 3 as a List<ZoneInfo>, and the result is cast to that list
		// type before it replaces Zones.
		obj.Zones = (System.Collections.Generic.List<ZoneInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<ZoneInfo>));
		return 0;
	}
}
