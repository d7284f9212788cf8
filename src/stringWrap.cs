/*
 * Exposes System.String to Lua as "System.String": Register hands RegisterLib a table of static
 * callbacks and two read-only fields. Most callbacks read arguments from the Lua stack, with
 * position 1 being the string itself for instance methods. They pick a .NET overload by argument
 * count and, where counts collide, by CheckTypes in source order, then push the result and return
 * how many values they pushed. Calls matching no branch raise a Lua error naming the method. Lua
 * numbers are cast to int or char, so fractions truncate toward zero, and all indexes are 0-based
 * .NET ones, not 1-based Lua ones.
 */
using System;
using LuaInterface;

public class stringWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes; it equals the typeof(string) given to RegisterLib.
	/// </summary>
	static Type classType = typeof(string);

	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to one callback. The names mirror the .NET members, and New
		// maps to the constructor wrapper. Overloads share a single entry, so each callback sorts
		// them out at call time.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Compare", Compare),
			new LuaMethod("CompareOrdinal", CompareOrdinal),
			new LuaMethod("CompareTo", CompareTo),
			new LuaMethod("EndsWith", EndsWith),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("StartsWith", StartsWith),
			new LuaMethod("Concat", Concat),
			new LuaMethod("Format", Format),
			new LuaMethod("Insert", Insert),
			new LuaMethod("Join", Join),
			new LuaMethod("PadLeft", PadLeft),
			new LuaMethod("PadRight", PadRight),
			new LuaMethod("Remove", Remove),
			new LuaMethod("Replace", Replace),
			new LuaMethod("Split", Split),
			new LuaMethod("Substring", Substring),
			new LuaMethod("ToLower", ToLower),
			new LuaMethod("ToLowerInvariant", ToLowerInvariant),
			new LuaMethod("ToUpper", ToUpper),
			new LuaMethod("ToUpperInvariant", ToUpperInvariant),
			new LuaMethod("Trim", Trim),
			new LuaMethod("TrimStart", TrimStart),
			new LuaMethod("TrimEnd", TrimEnd),
			new LuaMethod("Contains", Contains),
			new LuaMethod("IndexOf", IndexOf),
			new LuaMethod("IndexOfAny", IndexOfAny),
			new LuaMethod("LastIndexOf", LastIndexOf),
			new LuaMethod("LastIndexOfAny", LastIndexOfAny),
			new LuaMethod("Clone", Clone),
			new LuaMethod("Copy", Copy),
			new LuaMethod("CopyTo", CopyTo),
			new LuaMethod("ToCharArray", ToCharArray),
			new LuaMethod("IsNullOrEmpty", IsNullOrEmpty),
			new LuaMethod("IsNullOrWhiteSpace", IsNullOrWhiteSpace),
			new LuaMethod("ToString", ToString),
			new LuaMethod("GetEnumerator", GetEnumerator),
			new LuaMethod("GetTypeCode", GetTypeCode),
			new LuaMethod("IsNormalized", IsNormalized),
			new LuaMethod("Normalize", Normalize),
			new LuaMethod("Intern", Intern),
			new LuaMethod("IsInterned", IsInterned),
			new LuaMethod("New", _CreateSystem_String),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter. Both setters are null here, which leaves Empty
		// and Length readable but not assignable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Empty", get_Empty, null),
			new LuaField("Length", get_Length, null),
		};

		// Registers the table for typeof(string). The last argument is object, the .NET base type
		// of string.
		LuaScriptMgr.RegisterLib(L, "System.String", typeof(string), regs, fields, typeof(object));
	}

	/// <summary>
	/// Lua-side constructor, called as New. It returns 1 after pushing the new string, or raises an
	/// error when the count fits no constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_String(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack. Here it alone selects the
		// constructor overload, with no type check at all.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// One argument: a char array that becomes the whole string.
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 1);
			string obj = new string(arg0);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else if (count == 2)
		{
			// Two arguments: a character code and a repeat count. New(42, 3) gives "***", since 42
			// is '*'. Both numbers are truncated before the casts.
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string obj = new string(arg0, arg1);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else if (count == 3)
		{
			// Three arguments: a char array, a 0-based start index and a length. Given the chars
			// of "hello", (1, 3) builds "ell".
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			string obj = new string(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			// Reached with zero or more than three arguments. The return below reports no results.
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.New");
		}

		return 0;
	}

	/// <summary>
	/// Lets Lua get the Type object for string, the same value every call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Empty(IntPtr L)
	{
		// string.Empty is a zero-length string; Lua receives it as a string value.
		LuaScriptMgr.Push(L, string.Empty);
		return 1;
	}

	/// <summary>
	/// Getter behind the Length field: reads the string at position 1 and pushes its length.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Length(IntPtr L)
	{
		// obj is null when position 1 holds no .NET object, such as a Lua table or nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		string obj = (string)o;

		if (obj == null)
		{
			// The message depends on what sat at position 1: a table is told the member is
			// unknown, and anything else gets the nil message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Length on a nil value");
			}
		}

		// Length counts UTF-16 code units, so it can differ from Lua's # operator, which counts
		// bytes. For example, "é" has Length 1 but is 2 bytes in UTF-8.
		LuaScriptMgr.Push(L, obj.Length);
		return 1;
	}

	/// <summary>
	/// Overloads of string.Compare, sorted by argument count first. Where two share a count,
	/// CheckTypes runs in source order and the first match wins.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Compare(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Two arguments take the culture-sensitive, case-sensitive compare with no type check.
			// The result is negative, zero or positive; Compare("a", "b") is negative.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			int o = string.Compare(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(bool)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// With three arguments, a bool ignoreCase is tried before a StringComparison.
			// Compare("a", "A", true) is 0.
			bool arg2 = LuaDLL.lua_toboolean(L, 3);
			int o = string.Compare(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// The StringComparison is read as a Lua object and unboxed by the cast.
			System.StringComparison arg2 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 3);
			int o = string.Compare(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
		{
			// Four arguments: a CultureInfo with CompareOptions is tested before an ignoreCase
			// bool with a CultureInfo.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.Globalization.CultureInfo arg2 = (System.Globalization.CultureInfo)LuaScriptMgr.GetLuaObject(L, 3);
			System.Globalization.CompareOptions arg3 = (System.Globalization.CompareOptions)LuaScriptMgr.GetLuaObject(L, 4);
			int o = string.Compare(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(bool), typeof(System.Globalization.CultureInfo)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaDLL.lua_toboolean(L, 3);
			System.Globalization.CultureInfo arg3 = (System.Globalization.CultureInfo)LuaScriptMgr.GetLuaObject(L, 4);
			int o = string.Compare(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments take the substring form, chosen by count alone: (strA, indexA, strB,
			// indexB, length). Compare("xabc", 1, "abc", 0, 3) is 0 because both spans are "abc".
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(bool)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Once CheckTypes has matched, the numbers are read straight with lua_tonumber and
			// truncated. Six arguments add an ignoreCase bool or a StringComparison to the
			// substring form.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			bool arg5 = LuaDLL.lua_toboolean(L, 6);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.StringComparison)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			System.StringComparison arg5 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 6);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(bool), typeof(System.Globalization.CultureInfo)))
		{
			// Seven arguments add culture settings to the substring form: an ignoreCase bool with
			// a CultureInfo, or a CultureInfo with CompareOptions.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			bool arg5 = LuaDLL.lua_toboolean(L, 6);
			System.Globalization.CultureInfo arg6 = (System.Globalization.CultureInfo)LuaScriptMgr.GetLuaObject(L, 7);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(int), typeof(string), typeof(int), typeof(int), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			System.Globalization.CultureInfo arg5 = (System.Globalization.CultureInfo)LuaScriptMgr.GetLuaObject(L, 6);
			System.Globalization.CompareOptions arg6 = (System.Globalization.CompareOptions)LuaScriptMgr.GetLuaObject(L, 7);
			int o = string.Compare(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Compare");
		}

		return 0;
	}

	/// <summary>
	/// Ordinal compare: UTF-16 code units are compared with no culture rules.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareOrdinal(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// CompareOrdinal("a", "B") is positive because 'a' is 97 and 'B' is 66; a culture
			// compare may order them the other way.
			int o = string.CompareOrdinal(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments, chosen by count alone: the substring form (strA, indexA, strB,
			// indexB, length), using 0-based indexes.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int o = string.CompareOrdinal(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.CompareOrdinal");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The string overload is tried first. A second argument that fails the string check but
		// passes the object check goes to CompareTo(object), read with GetVarObject.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.CompareTo");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndsWith(IntPtr L)
	{
		// Count alone picks the overload, with no type checks.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Two arguments use the culture-sensitive, case-sensitive test; EndsWith("hello",
			// "lo") is true.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.EndsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// Three arguments add a StringComparison, read with its expected type;
			// OrdinalIgnoreCase makes EndsWith("hello", "LO") true.
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetNetObject(L, 3, typeof(System.StringComparison));
			bool o = obj.EndsWith(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four arguments take an ignoreCase bool and a CultureInfo.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			System.Globalization.CultureInfo arg2 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Globalization.CultureInfo));
			bool o = obj.EndsWith(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.EndsWith");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two strings take the instance Equals, which is ordinal and case-sensitive, so "a" and
		// "A" are not equal.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object)))
		{
			// A second argument that is not a string goes to Equals(object), which is false for
			// any value other than a string with the same characters.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = string.Equals(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
		{
			// Three arguments compare under the given StringComparison; OrdinalIgnoreCase makes
			// "a" and "A" equal.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 3);
			bool o = obj.Equals(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg2 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 3);
			bool o = string.Equals(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Equals");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// The only form takes just the string. The hash depends on the characters, so equal
		// strings give equal numbers.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartsWith(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same count-only split as EndsWith: 2 arguments for the plain test, 3 with a
		// StringComparison, 4 with ignoreCase and a CultureInfo. StartsWith("hello", "he") is
		// true.
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.StartsWith(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetNetObject(L, 3, typeof(System.StringComparison));
			bool o = obj.StartsWith(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			System.Globalization.CultureInfo arg2 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Globalization.CultureInfo));
			bool o = obj.StartsWith(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.StartsWith");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Concat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument is checked as IEnumerable<string>, then object[], then string[], then
		// object. The single-object branch is reached only after the three collection checks fail,
		// and it yields that value's text, or an empty string for null.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<string>)))
		{
			System.Collections.Generic.IEnumerable<string> arg0 = (System.Collections.Generic.IEnumerable<string>)LuaScriptMgr.GetLuaObject(L, 1);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(object[])))
		{
			object[] arg0 = LuaScriptMgr.GetArrayObject<object>(L, 1);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string[])))
		{
			string[] arg0 = LuaScriptMgr.GetArrayObject<string>(L, 1);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			string o = string.Concat(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			// With two or three arguments, the all-string overloads are tried before the object
			// ones. The object forms turn each value into text with ToString, so Concat(1, "a")
			// gives "1a".
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string o = string.Concat(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string o = string.Concat(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			string o = string.Concat(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object), typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			string o = string.Concat(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four arguments are all read as strings with no type check.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			string arg3 = LuaScriptMgr.GetLuaString(L, 4);
			string o = string.Concat(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Concat");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Format(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A format string with an object[] fills {0}, {1} and so on from the array. The array
		// check comes before the single-object check.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object[])))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetArrayObject<object>(L, 2);
			string o = string.Format(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object)))
		{
			// A single value fills {0}; "n={0}" with 5 gives "n=5".
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string o = string.Format(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IFormatProvider), typeof(string), typeof(object[])))
		{
			// With three arguments, the IFormatProvider forms are tested before a format followed
			// by two values. A string at position 1 therefore reaches the last three-argument
			// branch only if both provider checks fail.
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			object[] arg2 = LuaScriptMgr.GetArrayObject<object>(L, 3);
			string o = string.Format(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IFormatProvider), typeof(string), typeof(object)))
		{
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			string o = string.Format(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object), typeof(object)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			string o = string.Format(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.IFormatProvider), typeof(string), typeof(object), typeof(object)))
		{
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			string o = string.Format(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object), typeof(object), typeof(object)))
		{
			// Four arguments: the provider with format and two values is tried before a format
			// with three values.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			string o = string.Format(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments, chosen by count alone: provider, format and three values.
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 1, typeof(System.IFormatProvider));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			string o = string.Format(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Format");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		// The index is 0-based and truncated, so Insert("hello", 1, "X") and Insert("hello", 1.9,
		// "X") both give "hXello".
		LuaScriptMgr.CheckArgsCount(L, 3);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string o = obj.Insert(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Join(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The second argument is checked as IEnumerable<string>, then string[], then object[];
		// each element is joined with the separator in between.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(System.Collections.Generic.IEnumerable<string>)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Collections.Generic.IEnumerable<string> arg1 = (System.Collections.Generic.IEnumerable<string>)LuaScriptMgr.GetLuaObject(L, 2);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string[])))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg1 = LuaScriptMgr.GetArrayObject<string>(L, 2);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(object[])))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetArrayObject<object>(L, 2);
			string o = string.Join(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four arguments join a slice: separator, string array, start index and count. (",",
			// {"a","b","c"}, 1, 2) gives "b,c".
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg1 = LuaScriptMgr.GetArrayObject<string>(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			string o = string.Join(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Join");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PadLeft(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Pads on the left to a total width. A width at or below the current length returns the
		// text unchanged, so PadLeft("hello", 3) is "hello".
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.PadLeft(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			// The pad character arrives as a code, so PadLeft("7", 3, 48) gives "007", 48 being
			// '0'.
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.PadLeft(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.PadLeft");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PadRight(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Mirrors PadLeft on the right side: PadRight("ab", 4) gives "ab  ".
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.PadRight(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			// PadRight("ab", 4, 46) gives "ab..", 46 being '.'.
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.PadRight(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.PadRight");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One index drops everything from that position: Remove("hello", 2) gives "he".
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.Remove(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// With a count, only that many characters go: Remove("hello", 1, 2) gives "hlo".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.Remove(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Remove");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Replace(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The char form is tried first, with characters given as codes. Replace("a-b", 45, 95)
		// gives "a_b", since '-' is 45 and '_' is 95.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(char)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			char arg1 = (char)LuaDLL.lua_tonumber(L, 3);
			string o = obj.Replace(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
		{
			// String form: every occurrence is replaced, so Replace("aXbX", "X", "") gives "ab".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			string o = obj.Replace(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Replace");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Split(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments split on any character of the array, with no type check. The string[]
		// result goes back through PushArray.
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			string[] o = obj.Split(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[]), typeof(int)))
		{
			// A third numeric argument caps the number of parts. With {44} and 2, "a,b,c" splits
			// into "a" and "b,c".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			string[] o = obj.Split(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[]), typeof(System.StringSplitOptions)))
		{
			// StringSplitOptions decides whether empty parts stay. RemoveEmptyEntries turns "a,,b"
			// into "a" and "b".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			System.StringSplitOptions arg1 = (System.StringSplitOptions)LuaScriptMgr.GetLuaObject(L, 3);
			string[] o = obj.Split(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string[]), typeof(System.StringSplitOptions)))
		{
			// String separators can be several characters long, so "a--b" split on "--" gives "a"
			// and "b".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg0 = LuaScriptMgr.GetArrayObject<string>(L, 2);
			System.StringSplitOptions arg1 = (System.StringSplitOptions)LuaScriptMgr.GetLuaObject(L, 3);
			string[] o = obj.Split(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[]), typeof(int), typeof(System.StringSplitOptions)))
		{
			// Four arguments combine a cap on parts with StringSplitOptions, for char separators
			// here and string separators in the next branch.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			System.StringSplitOptions arg2 = (System.StringSplitOptions)LuaScriptMgr.GetLuaObject(L, 4);
			string[] o = obj.Split(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string[]), typeof(int), typeof(System.StringSplitOptions)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg0 = LuaScriptMgr.GetArrayObject<string>(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			System.StringSplitOptions arg2 = (System.StringSplitOptions)LuaScriptMgr.GetLuaObject(L, 4);
			string[] o = obj.Split(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Split");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Substring(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The start index is 0-based, unlike Lua's string.sub: Substring("hello", 1) gives "ello".
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			string o = obj.Substring(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// The second number is a length, not an end index: Substring("hello", 1, 3) gives
			// "ell".
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			string o = obj.Substring(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Substring");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLower(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Without a culture argument, the current culture's casing rules apply. A CultureInfo
		// fixes them, and ToLowerInvariant avoids culture entirely.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.ToLower();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			System.Globalization.CultureInfo arg0 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Globalization.CultureInfo));
			string o = obj.ToLower(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.ToLower");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLowerInvariant(IntPtr L)
	{
		// Lowers with the invariant culture, so the result does not depend on the device's locale.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		string o = obj.ToLowerInvariant();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUpper(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same split as ToLower: the current culture with one argument, the given CultureInfo with
		// two.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.ToUpper();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			System.Globalization.CultureInfo arg0 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Globalization.CultureInfo));
			string o = obj.ToUpper(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.ToUpper");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUpperInvariant(IntPtr L)
	{
		// Raises with the invariant culture, so the result does not depend on the device's locale.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		string o = obj.ToUpperInvariant();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Trim(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With no extra argument, white space is trimmed from both ends: "  a " gives "a".
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.Trim();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			// The single-char check runs before the char-array check. Trim("--a--", 45) gives "a",
			// 45 being '-'.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			string o = obj.Trim(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[])))
		{
			// With a char array, any of its characters is trimmed from both ends until one outside
			// the set is met.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			string o = obj.Trim(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Trim");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimStart(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same three forms as Trim, applied only at the start: TrimStart("--a--", 45) gives "a--".
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.TrimStart();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			string o = obj.TrimStart(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[])))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			string o = obj.TrimStart(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.TrimStart");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimEnd(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Same three forms as Trim, applied only at the end: TrimEnd("--a--", 45) gives "--a".
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.TrimEnd();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			string o = obj.TrimEnd(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char[])))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			string o = obj.TrimEnd(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.TrimEnd");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments search ordinally and case-sensitively: Contains("hello", "ell") is true,
		// Contains("hello", "ELL") is false.
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.Contains(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// Three arguments pass a StringComparison, read with its expected type.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetNetObject(L, 3, typeof(System.StringComparison));
			bool o = obj.Contains(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Contains");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Positions are 0-based, and -1 means not found. A character is given as a code, so
		// IndexOf("hello", 108) finds 'l' at 2.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			// IndexOf("hello", "z") is -1. An empty search string is found at 0.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int)))
		{
			// A start index begins the search there: IndexOf("hello", 108, 3) gives 3.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
		{
			// A StringComparison in third place replaces the start index; OrdinalIgnoreCase finds
			// "L" in "hello" at 2.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int), typeof(int)))
		{
			// Four arguments add how many characters to examine from the start index.
			// IndexOf("hello", 111, 0, 3) is -1, because 'o' lies beyond index 2.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(int)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(System.StringComparison)))
		{
			// A start index combined with a StringComparison.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			System.StringComparison arg2 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments, chosen by count alone: value, start index, count and
			// StringComparison.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.StringComparison arg3 = (System.StringComparison)LuaScriptMgr.GetNetObject(L, 5, typeof(System.StringComparison));
			int o = obj.IndexOf(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.IndexOf");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOfAny(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// First position of any character in the array: IndexOfAny("hello", {108, 111}) is 2.
		// Extra numbers give a start index and count.
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int o = obj.IndexOfAny(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOfAny(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOfAny(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.IndexOfAny");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Searches from the end: LastIndexOf("hello", 108) is 3, the second 'l'.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int)))
		{
			// A start index makes the search run backward from that position: LastIndexOf("hello",
			// 108, 2) is 2.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.StringComparison)))
		{
			// StringComparison form, searching from the end of the whole string.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.StringComparison arg1 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(char), typeof(int), typeof(int)))
		{
			// Four arguments add a count of characters examined backward from the start index.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(int)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(int), typeof(System.StringComparison)))
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			System.StringComparison arg2 = (System.StringComparison)LuaScriptMgr.GetLuaObject(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments, chosen by count alone: value, start index, count and
			// StringComparison.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.StringComparison arg3 = (System.StringComparison)LuaScriptMgr.GetNetObject(L, 5, typeof(System.StringComparison));
			int o = obj.LastIndexOf(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.LastIndexOf");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOfAny(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Last position of any character in the array: LastIndexOfAny("hello", {104, 108}) is 3.
		// Extra numbers give a start index and count, searched backward.
		if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int o = obj.LastIndexOfAny(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOfAny(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] arg0 = LuaScriptMgr.GetArrayNumber<char>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOfAny(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.LastIndexOfAny");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		// Clone is typed object, so the result goes through PushVarObject instead of the string
		// Push.
		object o = obj.Clone();
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Copy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// string.Copy gives a new string instance holding the same characters.
		string o = string.Copy(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Five arguments: the string, the source index, the destination char array, the
		// destination index and the count. (s, 0, buf, 0, 3) copies the first three characters.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		char[] arg1 = LuaScriptMgr.GetArrayNumber<char>(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.CopyTo(arg0, arg1, arg2, arg3);
		// CopyTo has no result, so no value is reported to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToCharArray(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument gives every character as an array, pushed with PushArray.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			char[] o = obj.ToCharArray();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// Three arguments take a 0-based start and a length: ToCharArray("hello", 1, 2) holds
			// 'e' and 'l'.
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			char[] o = obj.ToCharArray(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.ToCharArray");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullOrEmpty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// True for null or a zero-length string; " " gives false.
		bool o = string.IsNullOrEmpty(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNullOrWhiteSpace(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Also true for text made only of white space, so " \t" gives true.
		bool o = string.IsNullOrWhiteSpace(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A string's ToString returns the same string. The provider form, chosen by count alone,
		// gives the same result.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.ToString();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 2, typeof(System.IFormatProvider));
			string o = obj.ToString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.ToString");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		// The CharEnumerator goes back with PushObject, as a .NET object rather than a Lua value.
		System.CharEnumerator o = obj.GetEnumerator();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string obj = LuaScriptMgr.GetLuaString(L, 1);
		// Always TypeCode.String for a string.
		System.TypeCode o = obj.GetTypeCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNormalized(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With one argument, the check uses Unicode normalization form C. The second argument
		// picks another NormalizationForm.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			bool o = obj.IsNormalized();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			System.Text.NormalizationForm arg0 = (System.Text.NormalizationForm)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Text.NormalizationForm));
			bool o = obj.IsNormalized(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.IsNormalized");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Normalize(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Returns the text in form C, or in the NormalizationForm given as the second argument.
		if (count == 1)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			string o = obj.Normalize();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string obj = LuaScriptMgr.GetLuaString(L, 1);
			System.Text.NormalizationForm arg0 = (System.Text.NormalizationForm)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Text.NormalizationForm));
			string o = obj.Normalize(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.String.Normalize");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Intern(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Returns the pooled instance equal to the argument, adding the argument to the pool if it
		// is not there yet.
		string o = string.Intern(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInterned(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Gives null when the text is not in the pool, otherwise the pooled instance; unlike
		// Intern, it never adds to the pool.
		string o = string.IsInterned(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
