// Stand-in for ulua's LuaInterface.LuaDLL: the Lua 5.1 C API of Debian's liblua5.1-0, plus the C macros.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
	public enum LuaTypes
	{
		LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
		LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
	}

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int LuaCSFunction(IntPtr L);

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type) { }
	}

	// Raised by LuaDLL.luaL_error; the trampoline around every pushed function turns it into a Lua error.
	internal class LuaException : Exception
	{
		public LuaException(string message) : base(message) { }
	}

	public static class LuaDLL
	{
		const string LIB = "liblua5.1.so.0";
		internal const int LUA_REGISTRYINDEX = -10000, LUA_GLOBALSINDEX = -10002, LUA_MULTRET = -1;

		// Never longjmps across managed frames: throws, and the trampoline reports it to Lua.
		public static int luaL_error(IntPtr L, string message) { throw new LuaException(message); }
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern LuaTypes lua_type(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumber(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr L);
		public static bool lua_toboolean(IntPtr L, int index) { return lua_toboolean_(L, index) != 0; }
		public static void lua_setglobal(IntPtr L, string name) { lua_setfield(L, LUA_GLOBALSINDEX, name); }

		[DllImport(LIB, EntryPoint = "lua_toboolean", CallingConvention = CallingConvention.Cdecl)] static extern int lua_toboolean_(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr luaL_newstate();
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void luaL_openlibs(IntPtr L);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_close(IntPtr L);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int luaL_loadbuffer(IntPtr L, byte[] buff, UIntPtr size, string name);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_settop(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushvalue(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_remove(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_insert(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_isnumber(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_tolstring(IntPtr L, int index, out UIntPtr len);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern UIntPtr lua_objlen(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_touserdata(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushnil(IntPtr L);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushnumber(IntPtr L, double n);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushboolean(IntPtr L, int b);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushcclosure(IntPtr L, LuaCSFunction f, int n);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rawget(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rawset(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rawgeti(IntPtr L, int index, int n);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_rawseti(IntPtr L, int index, int n);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_createtable(IntPtr L, int narr, int nrec);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr size);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_getmetatable(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int lua_setmetatable(IntPtr L, int index);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_setfield(IntPtr L, int index, string k);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void lua_getfield(IntPtr L, int index, string k);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int luaL_ref(IntPtr L, int t);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern void luaL_unref(IntPtr L, int t, int r);
		[DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] internal static extern int luaL_newmetatable(IntPtr L, string tname);

		internal static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
		// As C's lua_pushstring, the string ends at its first NUL (e.g. the NUL-padded class name LuaCommandHandler passes).
		internal static void lua_pushstring(IntPtr L, string s) { int z = s.IndexOf('\0'); byte[] b = Encoding.UTF8.GetBytes(z < 0 ? s : s.Remove(z)); lua_pushlstring(L, b, (UIntPtr)b.Length); }
		internal static void lua_pushbytes(IntPtr L, byte[] b) { lua_pushlstring(L, b ?? new byte[0], (UIntPtr)(b == null ? 0 : b.Length)); }

		// Raw bytes of the string or number at index (a number is converted on a copy, not in place).
		internal static byte[] lua_tobytes(IntPtr L, int index)
		{
			lua_pushvalue(L, index);
			UIntPtr len;
			IntPtr p = lua_tolstring(L, -1, out len);
			byte[] b = p == IntPtr.Zero ? null : new byte[(int)len];
			if (b != null) Marshal.Copy(p, b, 0, b.Length);
			lua_pop(L, 1);
			return b;
		}

		/// <summary>
		/// A number at index stays a number here. ulua's lua_tostring calls lua_tolstring on the
		/// slot itself, which turns that number into a string in place.
		/// </summary>
		internal static string lua_tostring(IntPtr L, int index)
		{
			byte[] b = lua_tobytes(L, index);
			return b == null ? null : Encoding.UTF8.GetString(b);
		}
	}
}
