/*
 * Makes System.DateTime usable from Lua. Register lists every method and read-only field in tables
 * that LuaScriptMgr.RegisterLib attaches under the name System.DateTime. Each callback reads its
 * arguments from the Lua stack, calls the matching DateTime member and pushes the result. It
 * returns how many values it left for Lua: 1, or 0 after an error. Overloads are chosen at call
 * time from the argument count, and CheckTypes breaks ties where several overloads share a count.
 * Instance members take the DateTime as argument 1; static ones do not.
 */
using System;
using LuaInterface;

public class DateTimeWrap
{
	static Type classType = typeof(System.DateTime);

	public static void Register(IntPtr L)
	{
		// Instance and static methods share one table. Instance wrappers read their receiver
		// through GetNetObjectSelf on slot 1, which is where a Lua colon call places the value.
		// Static wrappers such as Compare, DaysInMonth and Parse start their arguments at slot 1.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Add", Add),
			new LuaMethod("AddDays", AddDays),
			new LuaMethod("AddHours", AddHours),
			new LuaMethod("AddMilliseconds", AddMilliseconds),
			new LuaMethod("AddMinutes", AddMinutes),
			new LuaMethod("AddMonths", AddMonths),
			new LuaMethod("AddSeconds", AddSeconds),
			new LuaMethod("AddTicks", AddTicks),
			new LuaMethod("AddYears", AddYears),
			new LuaMethod("Compare", Compare),
			new LuaMethod("CompareTo", CompareTo),
			new LuaMethod("DaysInMonth", DaysInMonth),
			new LuaMethod("Equals", Equals),
			new LuaMethod("FromBinary", FromBinary),
			new LuaMethod("FromFileTime", FromFileTime),
			new LuaMethod("FromFileTimeUtc", FromFileTimeUtc),
			new LuaMethod("FromOADate", FromOADate),
			new LuaMethod("IsDaylightSavingTime", IsDaylightSavingTime),
			new LuaMethod("SpecifyKind", SpecifyKind),
			new LuaMethod("ToBinary", ToBinary),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("IsLeapYear", IsLeapYear),
			new LuaMethod("Parse", Parse),
			new LuaMethod("ParseExact", ParseExact),
			new LuaMethod("Subtract", Subtract),
			new LuaMethod("ToOADate", ToOADate),
			new LuaMethod("ToFileTime", ToFileTime),
			new LuaMethod("ToFileTimeUtc", ToFileTimeUtc),
			new LuaMethod("ToLocalTime", ToLocalTime),
			new LuaMethod("ToLongDateString", ToLongDateString),
			new LuaMethod("ToLongTimeString", ToLongTimeString),
			new LuaMethod("ToShortDateString", ToShortDateString),
			new LuaMethod("ToShortTimeString", ToShortTimeString),
			new LuaMethod("ToString", ToString),
			new LuaMethod("ToUniversalTime", ToUniversalTime),
			new LuaMethod("GetDateTimeFormats", GetDateTimeFormats),
			new LuaMethod("GetTypeCode", GetTypeCode),
			new LuaMethod("New", _CreateSystem_DateTime),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry has a null setter, so all fields are read-only from Lua. MinValue, MaxValue,
		// Now, Today and UtcNow read no argument. The other fields read the DateTime in slot 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MinValue", get_MinValue, null),
			new LuaField("MaxValue", get_MaxValue, null),
			new LuaField("Date", get_Date, null),
			new LuaField("Day", get_Day, null),
			new LuaField("DayOfWeek", get_DayOfWeek, null),
			new LuaField("DayOfYear", get_DayOfYear, null),
			new LuaField("Hour", get_Hour, null),
			new LuaField("Kind", get_Kind, null),
			new LuaField("Millisecond", get_Millisecond, null),
			new LuaField("Minute", get_Minute, null),
			new LuaField("Month", get_Month, null),
			new LuaField("Now", get_Now, null),
			new LuaField("Second", get_Second, null),
			new LuaField("Ticks", get_Ticks, null),
			new LuaField("TimeOfDay", get_TimeOfDay, null),
			new LuaField("Today", get_Today, null),
			new LuaField("Year", get_Year, null),
			new LuaField("UtcNow", get_UtcNow, null),
		};

		// System.ValueType is named as the base. Because DateTime methods return new values, each
		// wrapper below pushes its result as a fresh value rather than altering the receiver held
		// by Lua.
		LuaScriptMgr.RegisterLib(L, "System.DateTime", typeof(System.DateTime), regs, fields, typeof(System.ValueType));
	}

	/// <summary>
	/// Picks a DateTime constructor by argument count. For 7 or 8 arguments it also tests the slot
	/// types, trying branches in order until one matches. Counts of 5 or more than 9 have no branch
	/// and end in the error. Example: New(0) takes the count 1 branch and gives a value equal to
	/// MinValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_DateTime(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With no arguments it builds default(DateTime): zero ticks, Kind Unspecified.
		if (count == 0)
		{
			System.DateTime obj = new System.DateTime();
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 1)
		{
			// A single number is taken as a tick count and truncated to long. Tick counts for
			// present-day values exceed 2^53, so their lowest digits are not guaranteed to survive
			// the trip through a Lua number.
			long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
			System.DateTime obj = new System.DateTime(arg0);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 2)
		{
			long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
			// Argument 2 must resolve to a DateTimeKind through GetNetObject. The ticks are then
			// tagged with that kind without any conversion.
			System.DateTimeKind arg1 = (System.DateTimeKind)LuaScriptMgr.GetNetObject(L, 2, typeof(System.DateTimeKind));
			System.DateTime obj = new System.DateTime(arg0, arg1);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 3)
		{
			// Three numbers are year, month and day in that order, each truncated to int. The
			// DateTime constructor throws for parts out of range, such as month 13 or day 0.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 4)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			// With a Calendar as the fourth argument, the three numbers are read as year, month
			// and day in that calendar's system rather than the Gregorian one.
			System.Globalization.Calendar arg3 = (System.Globalization.Calendar)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Globalization.Calendar));
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 6)
		{
			// Six numbers map to year, month, day, hour, minute and second. No five-argument form
			// exists, so five arguments reach the error branch.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.DateTimeKind)))
		{
			// Seven arguments are ambiguous, so the seventh slot decides: DateTimeKind is tested
			// first, then int (milliseconds), then Calendar. Slots are read without per-argument
			// checks because the CheckTypes test above has already matched them.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
			System.DateTimeKind arg6 = (System.DateTimeKind)LuaScriptMgr.GetLuaObject(L, 7);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int)))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
			// In this form the seventh number is milliseconds, from 0 to 999.
			int arg6 = (int)LuaDLL.lua_tonumber(L, 7);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.Globalization.Calendar)))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
			System.Globalization.Calendar arg6 = (System.Globalization.Calendar)LuaScriptMgr.GetLuaObject(L, 7);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 8 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.DateTimeKind)))
		{
			// Eight arguments are seven numbers ending with milliseconds, followed by either a
			// DateTimeKind here or a Calendar in the next branch.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
			int arg6 = (int)LuaDLL.lua_tonumber(L, 7);
			System.DateTimeKind arg7 = (System.DateTimeKind)LuaScriptMgr.GetLuaObject(L, 8);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 8 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(System.Globalization.Calendar)))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			int arg3 = (int)LuaDLL.lua_tonumber(L, 4);
			int arg4 = (int)LuaDLL.lua_tonumber(L, 5);
			int arg5 = (int)LuaDLL.lua_tonumber(L, 6);
			int arg6 = (int)LuaDLL.lua_tonumber(L, 7);
			System.Globalization.Calendar arg7 = (System.Globalization.Calendar)LuaScriptMgr.GetLuaObject(L, 8);
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else if (count == 9)
		{
			// Nine arguments have a single layout: seven numbers, then a Calendar, then a
			// DateTimeKind. For that reason no type test comes before the reads.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
			System.Globalization.Calendar arg7 = (System.Globalization.Calendar)LuaScriptMgr.GetNetObject(L, 8, typeof(System.Globalization.Calendar));
			System.DateTimeKind arg8 = (System.DateTimeKind)LuaScriptMgr.GetNetObject(L, 9, typeof(System.DateTimeKind));
			System.DateTime obj = new System.DateTime(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			LuaScriptMgr.PushValue(L, obj);
			return 1;
		}
		else
		{
			// Reached for counts of 5 or above 9, and for 7 or 8 arguments whose last slot matched
			// none of the tested types.
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.New");
		}

		// luaL_error raises a Lua error, so this return only satisfies the C# requirement that
		// every path return a value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static fields like this one read nothing from the stack, so they work whether accessed on
	/// the class table or on an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinValue(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, System.DateTime.MinValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxValue(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, System.DateTime.MaxValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Date(IntPtr L)
	{
		// Slot 1 should hold the DateTime being read. A null from GetLuaObject triggers the same
		// two-way error message used by every instance field below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Date");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Date on a nil value");
			}
		}

		// The unboxing cast needs o to be a boxed DateTime. Any other boxed type would throw
		// InvalidCastException.
		System.DateTime obj = (System.DateTime)o;
		// Date keeps Kind and sets the time of day to midnight. It goes through PushValue because
		// the result is a struct, while the int parts below use Push.
		LuaScriptMgr.PushValue(L, obj.Date);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Day(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Day");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Day on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// Day ranges from 1 to 31.
		LuaScriptMgr.Push(L, obj.Day);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DayOfWeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DayOfWeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DayOfWeek on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// DayOfWeek is pushed as the enum, where Sunday is 0 and Saturday is 6.
		LuaScriptMgr.Push(L, obj.DayOfWeek);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DayOfYear(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DayOfYear");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DayOfYear on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// DayOfYear ranges from 1 to 366; the 366th day exists only in leap years.
		LuaScriptMgr.Push(L, obj.DayOfYear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hour(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Hour");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Hour on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// Hour uses the 24-hour clock, from 0 to 23.
		LuaScriptMgr.Push(L, obj.Hour);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Kind on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// Kind is Local, Utc or Unspecified. It affects ToLocalTime, ToUniversalTime and the
		// file-time conversions, but not Compare or Equals.
		LuaScriptMgr.Push(L, obj.Kind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Millisecond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Millisecond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Millisecond on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// Millisecond is the sub-second part only, from 0 to 999, not the total milliseconds.
		LuaScriptMgr.Push(L, obj.Millisecond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Minute(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Minute");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Minute on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		LuaScriptMgr.Push(L, obj.Minute);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Month(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Month");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Month on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		LuaScriptMgr.Push(L, obj.Month);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Now(IntPtr L)
	{
		// Now is local time and is read again on every access, so two reads in one script can
		// differ.
		LuaScriptMgr.PushValue(L, System.DateTime.Now);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Second(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Second");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Second on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		LuaScriptMgr.Push(L, obj.Second);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ticks(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ticks");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ticks on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// Ticks is a long count of 100-nanosecond units since MinValue. Current values are far
		// above 2^53, so Lua may not hold them exactly.
		LuaScriptMgr.Push(L, obj.Ticks);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeOfDay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TimeOfDay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TimeOfDay on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		// TimeOfDay is the TimeSpan elapsed since midnight; for 18:30 it is 18 hours 30 minutes.
		LuaScriptMgr.PushValue(L, obj.TimeOfDay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Today(IntPtr L)
	{
		// Today is the local date of Now with its time set to midnight.
		LuaScriptMgr.PushValue(L, System.DateTime.Today);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Year(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Year");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Year on a nil value");
			}
		}

		System.DateTime obj = (System.DateTime)o;
		LuaScriptMgr.Push(L, obj.Year);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UtcNow(IntPtr L)
	{
		// UtcNow has Kind Utc. Unlike Now, it applies no local offset.
		LuaScriptMgr.PushValue(L, System.DateTime.UtcNow);
		return 1;
	}

	/// <summary>
	/// Argument 2 must resolve to a TimeSpan. The sum comes back as a new DateTime and the receiver
	/// stays unchanged. A result beyond MaxValue makes DateTime throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		System.TimeSpan arg0 = (System.TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(System.TimeSpan));
		System.DateTime o = obj.Add(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The day count is passed as a double, so fractions count: 1.5 adds 36 hours and -0.25 moves
	/// back 6 hours.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDays(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddDays(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Negative hours move backward across midnight: -2 from 01:00 gives 23:00 of the previous day.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddHours(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddHours(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMilliseconds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddMilliseconds(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMinutes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddMinutes(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The month count is truncated to int, so 1.9 adds one month. If the target month is shorter,
	/// the day is clamped to its last day, so the 31st plus one month can land on the 30th.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMonths(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddMonths(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSeconds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddSeconds(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The tick count is truncated to long before adding, and each tick is 100 nanoseconds, so
	/// 10000 ticks is one millisecond.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTicks(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddTicks(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The year count is truncated to int. A leap day moved to a non-leap year becomes the 28th.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddYears(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.DateTime o = obj.AddYears(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Static: both DateTimes are arguments. The result is negative, zero or positive by comparing
	/// ticks, and Kind is ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Compare(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetNetObject(L, 1, typeof(System.DateTime));
		System.DateTime arg1 = (System.DateTime)LuaScriptMgr.GetNetObject(L, 2, typeof(System.DateTime));
		int o = System.DateTime.Compare(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The DateTime overload is tried before the object overload. The object form returns 1 for
	/// null and throws for a value that is not a DateTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareTo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.DateTime)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetLuaObject(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(object)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			int o = obj.CompareTo(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.CompareTo");
		}

		return 0;
	}

	/// <summary>
	/// Year comes first, then month. Month 2 gives 29 in a leap year and 28 otherwise. A month
	/// outside 1 to 12 throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DaysInMonth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = System.DateTime.DaysInMonth(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// DateTime equality compares ticks only, so two values that differ only in Kind are equal. The
	/// object form returns false for anything that is not a DateTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.DateTime)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.DateTime)))
		{
			System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetLuaObject(L, 1);
			System.DateTime arg1 = (System.DateTime)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = System.DateTime.Equals(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(object)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.Equals");
		}

		return 0;
	}

	/// <summary>
	/// FromBinary inverts ToBinary, which packs both ticks and Kind into one long. The number is
	/// truncated to long on the way in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromBinary(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		System.DateTime o = System.DateTime.FromBinary(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The number is a file time in 100-nanosecond units. FromFileTime returns it converted to
	/// local time, while FromFileTimeUtc below returns Kind Utc without conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromFileTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		System.DateTime o = System.DateTime.FromFileTime(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromFileTimeUtc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		System.DateTime o = System.DateTime.FromFileTimeUtc(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// OLE Automation dates count whole days in the integer part, and the fraction is the time of
	/// day, so 0.5 marks noon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FromOADate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		double arg0 = LuaScriptMgr.GetNumber(L, 1);
		System.DateTime o = System.DateTime.FromOADate(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The answer is taken from the local time zone's daylight-saving rules for this instant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDaylightSavingTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		bool o = obj.IsDaylightSavingTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static: returns the same ticks relabeled with the given Kind, without any time-zone
	/// conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpecifyKind(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetNetObject(L, 1, typeof(System.DateTime));
		System.DateTimeKind arg1 = (System.DateTimeKind)LuaScriptMgr.GetNetObject(L, 2, typeof(System.DateTimeKind));
		System.DateTime o = System.DateTime.SpecifyKind(arg0, arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToBinary(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		long o = obj.ToBinary();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns a hash of the DateTime value itself, not of any Lua-side wrapper object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// A year divisible by 4 is leap unless it is divisible by 100 but not by 400. Years outside 1
	/// to 9999 throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLeapYear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = System.DateTime.IsLeapYear(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The overload is chosen by count alone: the string, then an optional IFormatProvider, then
	/// optional DateTimeStyles. Without a provider the current culture is used. A string that
	/// cannot be parsed throws FormatException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Parse(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.DateTime o = System.DateTime.Parse(arg0);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.IFormatProvider arg1 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 2, typeof(System.IFormatProvider));
			System.DateTime o = System.DateTime.Parse(arg0, arg1);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.IFormatProvider arg1 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 2, typeof(System.IFormatProvider));
			System.Globalization.DateTimeStyles arg2 = (System.Globalization.DateTimeStyles)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Globalization.DateTimeStyles));
			System.DateTime o = System.DateTime.Parse(arg0, arg1, arg2);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.Parse");
		}

		return 0;
	}

	/// <summary>
	/// Three arguments go straight to the single-format overload without type checks. With four, a
	/// single format string is tested before a string array of formats, which is converted through
	/// GetArrayObject. The input must match a format exactly or FormatException is thrown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParseExact(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.IFormatProvider arg2 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IFormatProvider));
			System.DateTime o = System.DateTime.ParseExact(arg0, arg1, arg2);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string), typeof(System.IFormatProvider), typeof(System.Globalization.DateTimeStyles)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.IFormatProvider arg2 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 3);
			System.Globalization.DateTimeStyles arg3 = (System.Globalization.DateTimeStyles)LuaScriptMgr.GetLuaObject(L, 4);
			System.DateTime o = System.DateTime.ParseExact(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string[]), typeof(System.IFormatProvider), typeof(System.Globalization.DateTimeStyles)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string[] arg1 = LuaScriptMgr.GetArrayObject<string>(L, 2);
			System.IFormatProvider arg2 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 3);
			System.Globalization.DateTimeStyles arg3 = (System.Globalization.DateTimeStyles)LuaScriptMgr.GetLuaObject(L, 4);
			System.DateTime o = System.DateTime.ParseExact(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.ParseExact");
		}

		return 0;
	}

	/// <summary>
	/// Both overloads take two arguments, so the type of argument 2 decides. A DateTime gives a
	/// TimeSpan difference, for example 01:30:00 for a value 90 minutes earlier. A TimeSpan gives a
	/// shifted DateTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Subtract(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.DateTime)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetLuaObject(L, 2);
			System.TimeSpan o = obj.Subtract(arg0);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.TimeSpan)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.TimeSpan arg0 = (System.TimeSpan)LuaScriptMgr.GetLuaObject(L, 2);
			System.DateTime o = obj.Subtract(arg0);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.Subtract");
		}

		return 0;
	}

	/// <summary>
	/// The result is an OLE Automation date as a double, the inverse of FromOADate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToOADate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		double o = obj.ToOADate();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// ToFileTime converts a non-UTC value from local time before producing the file time.
	/// ToFileTimeUtc below skips that step unless Kind is Local.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToFileTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		long o = obj.ToFileTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToFileTimeUtc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		long o = obj.ToFileTimeUtc();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// A Local value comes back unchanged, while Utc and Unspecified values are treated as UTC and
	/// shifted to the local zone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLocalTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		System.DateTime o = obj.ToLocalTime();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The four short and long string forms use the current culture's patterns, so their text
	/// varies with the machine's culture.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLongDateString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		string o = obj.ToLongDateString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToLongTimeString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		string o = obj.ToLongTimeString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToShortDateString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		string o = obj.ToShortDateString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToShortTimeString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		string o = obj.ToShortTimeString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// With two arguments, an IFormatProvider is tested before a format string. With three, the
	/// format string comes before the provider. For example, the format "HH:mm" renders the 24-hour
	/// time only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			string o = obj.ToString();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.IFormatProvider)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 2);
			string o = obj.ToString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(string)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string o = obj.ToString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.IFormatProvider arg1 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IFormatProvider));
			string o = obj.ToString(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.ToString");
		}

		return 0;
	}

	/// <summary>
	/// A Utc value comes back unchanged, while Local and Unspecified values are treated as local
	/// time and shifted to UTC.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUniversalTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		System.DateTime o = obj.ToUniversalTime();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Returns a Lua array of strings, one for each standard format pattern applied to this value.
	/// The single-character form reads the character from a number, so 100 selects 'd'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDateTimeFormats(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			string[] o = obj.GetDateTimeFormats();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(char)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
			string[] o = obj.GetDateTimeFormats(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.DateTime), typeof(System.IFormatProvider)))
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			System.IFormatProvider arg0 = (System.IFormatProvider)LuaScriptMgr.GetLuaObject(L, 2);
			string[] o = obj.GetDateTimeFormats(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
			// Here too the format character arrives as a number and is narrowed to char before the
			// provider is read from slot 3.
			char arg0 = (char)LuaScriptMgr.GetNumber(L, 2);
			System.IFormatProvider arg1 = (System.IFormatProvider)LuaScriptMgr.GetNetObject(L, 3, typeof(System.IFormatProvider));
			string[] o = obj.GetDateTimeFormats(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.DateTime.GetDateTimeFormats");
		}

		return 0;
	}

	/// <summary>
	/// Always pushes TypeCode.DateTime, whatever the receiver's value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.DateTime obj = (System.DateTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.DateTime");
		System.TypeCode o = obj.GetTypeCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
