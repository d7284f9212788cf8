/*
 * Lets Lua scripts call System.Enum's static helpers and instance methods, registered as the
 * library System.Enum with System.ValueType as the parent type. Static helpers take a System.Type
 * in slot 1 and forward to the matching .NET call. Instance methods take an enum value as self in
 * slot 1. Parse, ToObject and ToString pick a .NET overload from the argument count and, where
 * counts tie, from LuaScriptMgr.CheckTypes; any case that matches no branch ends in a Lua error
 * naming the method.
 */
using System;
using LuaInterface;

public class EnumWrap
{
	static Type classType = typeof(System.Enum);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Parse", Parse),
			new LuaMethod("GetUnderlyingType", GetUnderlyingType),
			new LuaMethod("GetValues", GetValues),
			new LuaMethod("GetName", GetName),
			new LuaMethod("GetNames", GetNames),
			new LuaMethod("ToObject", ToObject),
			new LuaMethod("IsDefined", IsDefined),
			new LuaMethod("Format", Format),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("ToString", ToString),
			new LuaMethod("CompareTo", CompareTo),
			new LuaMethod("HasFlag", HasFlag),
			new LuaMethod("GetTypeCode", GetTypeCode),
			new LuaMethod("New", _CreateSystem_Enum),
			new LuaMethod("GetClassType", GetClassType),
		};

		// This array is empty, so no fields of System.Enum are exposed to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Enum", typeof(System.Enum), regs, fields, typeof(System.ValueType));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_Enum(IntPtr L)
	{
		LuaDLL.luaL_error(L, "System.Enum class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Parse(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload follows the stack size. Two values call Parse(type, name). Three values add
		// the ignore-case flag, so (type, "normal", true) matches a member spelled Normal. .NET
		// throws ArgumentException when no member matches.
		if (count == 2)
		{
			System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			object o = System.Enum.Parse(arg0, arg1);
			// The parsed value is boxed as the enum type and pushed with PushVarObject.
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			object o = System.Enum.Parse(arg0, arg1, arg2);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.Parse");
		}

		// This line is reached only after luaL_error, which does not return normally.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnderlyingType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		System.Type o = System.Enum.GetUnderlyingType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValues(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		System.Array o = System.Enum.GetValues(arg0);
		// The Array of values is pushed with PushObject. GetNames below uses PushArray for its
		// string array instead.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// .NET returns null when the value matches no member of the enum.
		string o = System.Enum.GetName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		string[] o = System.Enum.GetNames(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Branches are tried from top to bottom, sbyte first and object last, and the first one
		// whose CheckTypes test passes wins. Reordering the branches can therefore change which
		// integer width a Lua number is cast to.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(sbyte)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			// lua_tonumber returns a double, and the cast truncates it: 3.9 becomes 3 before the
			// enum value is built.
			sbyte arg1 = (sbyte)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(short)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			short arg1 = (short)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(int)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(byte)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			byte arg1 = (byte)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(ushort)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			ushort arg1 = (ushort)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(uint)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			uint arg1 = (uint)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(long)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			long arg1 = (long)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(ulong)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			ulong arg1 = (ulong)LuaDLL.lua_tonumber(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object o = System.Enum.ToObject(arg0, arg1);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.ToObject");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDefined(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// .NET IsDefined accepts a member name as a string, or a value whose type matches the enum
		// or its underlying type. A value of some other type makes it throw.
		bool o = System.Enum.IsDefined(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Format(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		// The format string selects the output. For example, "G" gives the member name, "D" gives
		// the number in decimal, and "X" gives it in hexadecimal.
		string o = System.Enum.Format(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// Enum.Equals returns true only for a value of the same enum type with the same underlying
		// value. A number not boxed as that enum compares false.
		bool o = obj.Equals(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With one value, the default format is used. With two values, the IFormatProvider check
		// runs before the string check, so a format string such as "D" reaches ToString(string).
		// Three values pass both a format and a provider.
		if (count == 1)
		{
			System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
			string o = obj.ToString();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Enum), typeof(System.IFormatProvider)))
		{
			System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 2);
			string o = obj.ToString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Enum), typeof(string)))
		{
			System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string o = obj.ToString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.IFormatProvider arg1 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IFormatProvider));
			string o = obj.ToString(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Enum.ToString");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// .NET CompareTo throws ArgumentException when the argument is a different enum type. A
		// null argument sorts before any value.
		int o = obj.CompareTo(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasFlag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
		System.Enum arg0 = (System.Enum)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Enum));
		// The flag check is a bitwise containment test. For example, a value of 5 has flag 4 but
		// not flag 2. .NET throws ArgumentException if the two enum types differ.
		bool o = obj.HasFlag(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Enum obj = (System.Enum)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Enum");
		// Returns the TypeCode of the enum's underlying type, for example Int32 for an int-backed
		// enum.
		System.TypeCode o = obj.GetTypeCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
