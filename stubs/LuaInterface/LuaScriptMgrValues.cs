// Stand-in for ulua's LuaScriptMgr value helpers: Push/Get/Check as the generated *Wrap classes call them.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using D = LuaInterface.LuaDLL;

namespace LuaInterface
{
	public partial class LuaScriptMgr
	{
		static readonly string[] XY = { "x", "y" }, XYZ = { "x", "y", "z" }, XYZW = { "x", "y", "z", "w" }, RGBA = { "r", "g", "b", "a" };
		static readonly HashSet<Type> tableTypes = new HashSet<Type> { typeof(Vector2), typeof(Vector3), typeof(Vector4), typeof(Quaternion), typeof(Color), typeof(Ray), typeof(Bounds) };

		public static void Push(IntPtr L, bool b) { D.lua_pushboolean(L, b ? 1 : 0); }
		public static void Push(IntPtr L, string s) { if (s == null) D.lua_pushnil(L); else D.lua_pushstring(L, s); }
		public static void Push(IntPtr L, char n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, sbyte n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, byte n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, short n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, ushort n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, int n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, uint n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, long n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, ulong n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, float n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, double n) { D.lua_pushnumber(L, n); }
		public static void Push(IntPtr L, decimal n) { D.lua_pushnumber(L, (double)n); }
		public static void Push(IntPtr L, IntPtr p) { D.lua_pushlightuserdata(L, p); }
		public static void Push(IntPtr L, UnityEngine.Object o) { if (o == null) D.lua_pushnil(L); else PushObject(L, o); }
		public static void Push(IntPtr L, TrackedReference o) { if (o == null) D.lua_pushnil(L); else PushObject(L, o); }
		public static void Push(IntPtr L, Type o) { PushObject(L, o); }
		public static void Push(IntPtr L, Delegate o) { PushObject(L, o); }
		public static void Push(IntPtr L, IEnumerator o) { PushObject(L, o); }
		public static void Push(IntPtr L, Enum e) { PushObject(L, e); }
		public static void Push(IntPtr L, LuaStringBuffer b) { if (b == null) D.lua_pushnil(L); else D.lua_pushbytes(L, b.buffer); }
		public static void Push(IntPtr L, LuaTable t) { PushRef(L, t); }
		public static void Push(IntPtr L, LuaFunction f) { PushRef(L, f); }
		public static void Push(IntPtr L, LuaCSFunction f) { if (f == null) D.lua_pushnil(L); else PushFunction(L, f); }
		public static void Push(IntPtr L, Vector2 v) { PushTable(L, "Vector2", XY, v.x, v.y); }
		public static void Push(IntPtr L, Vector3 v) { PushTable(L, "Vector3", XYZ, v.x, v.y, v.z); }
		public static void Push(IntPtr L, Vector4 v) { PushTable(L, "Vector4", XYZW, v.x, v.y, v.z, v.w); }
		public static void Push(IntPtr L, Quaternion q) { PushTable(L, "Quaternion", XYZW, q.x, q.y, q.z, q.w); }
		public static void Push(IntPtr L, Color c) { PushTable(L, "Color", RGBA, c.r, c.g, c.b, c.a); }
		public static void Push(IntPtr L, Ray r) { PushTable(L, "Ray", null); SetVector(L, "origin", r.origin); SetVector(L, "direction", r.direction); }
		public static void Push(IntPtr L, Bounds b) { PushTable(L, "Bounds", null); SetVector(L, "center", b.center); SetVector(L, "size", b.size); }
		public static void Push(IntPtr L, RaycastHit h) { PushValue(L, h); }
		public static void Push(IntPtr L, Touch t) { PushValue(L, t); }

		static void PushTable(IntPtr L, string cls, string[] keys, params float[] v)
		{
			D.lua_createtable(L, 0, 4);
			for (int k = 0; keys != null && k < keys.Length; k++) { D.lua_pushstring(L, keys[k]); D.lua_pushnumber(L, v[k]); D.lua_rawset(L, -3); }
			D.lua_rawgeti(L, REG, Instance.classes[cls]);
			D.lua_setmetatable(L, -2);
		}

		static void SetVector(IntPtr L, string key, Vector3 v) { D.lua_pushstring(L, key); Push(L, v); D.lua_rawset(L, -3); }

		static void PushRef(IntPtr L, LuaBase r) { if (r == null || r.reference == 0) D.lua_pushnil(L); else D.lua_rawgeti(L, REG, r.reference); }

		public static void PushObject(IntPtr L, object o) { if (o == null) D.lua_pushnil(L); else Instance.PushUserdata(L, o, true); }

		// A boxed value as a fresh userdata (no identity).
		public static void PushValue(IntPtr L, object o) { if (o == null) D.lua_pushnil(L); else Instance.PushUserdata(L, o, false); }

		public static void PushArray(IntPtr L, Array a) { PushObject(L, a); }

		public static void PushVarObject(IntPtr L, object o)
		{
			switch (o)
			{
				case null: D.lua_pushnil(L); break;
				case bool b: Push(L, b); break;
				case string s: Push(L, s); break;
				case char c: Push(L, c); break;
				case IntPtr p: Push(L, p); break;
				case Enum e: Push(L, e); break;
				case LuaStringBuffer sb: Push(L, sb); break;
				case byte[] bytes: D.lua_pushbytes(L, bytes); break;
				case LuaBase r: PushRef(L, r); break;
				case Vector2 v: Push(L, v); break;
				case Vector3 v: Push(L, v); break;
				case Vector4 v: Push(L, v); break;
				case Quaternion q: Push(L, q); break;
				case Color c: Push(L, c); break;
				case Ray r: Push(L, r); break;
				case Bounds b: Push(L, b); break;
				case UnityEngine.Object u: Push(L, u); break;
				default:
					if (o.GetType().IsPrimitive || o is decimal) D.lua_pushnumber(L, Convert.ToDouble(o));
					else if (o.GetType().IsValueType) PushValue(L, o);
					else PushObject(L, o);
					break;
			}
		}

		static int Abs(IntPtr L, int i) { return i > 0 || i <= REG ? i : D.lua_gettop(L) + i + 1; }

		static string TypeName(IntPtr L, int i)
		{
			object o = GetLuaObject(L, i);
			return o != null ? o.GetType().Name : D.lua_type(L, i).ToString().Substring(5).ToLowerInvariant();
		}

		static void Bad(IntPtr L, int i, string expected) { D.luaL_error(L, "bad argument #" + i + " (" + expected + " expected, got " + TypeName(L, i) + ")"); }

		public static void CheckArgsCount(IntPtr L, int n)
		{
			int c = D.lua_gettop(L);
			if (c != n) D.luaL_error(L, "no overload for method takes '" + c + "' arguments (" + n + " expected)");
		}

		// The C# object behind a userdata this runtime pushed, otherwise null.
		public static object GetLuaObject(IntPtr L, int i)
		{
			if (D.lua_type(L, i) != LuaTypes.LUA_TUSERDATA) return null;
			i = Abs(L, i);
			if (D.lua_getmetatable(L, i) == 0) return null;
			D.lua_pushlightuserdata(L, Sentinel);
			D.lua_rawget(L, -2);
			bool ours = D.lua_toboolean(L, -1);
			D.lua_pop(L, 2);
			object o = null;
			if (ours) Instance.objects.TryGetValue(System.Runtime.InteropServices.Marshal.ReadInt32(D.lua_touserdata(L, i)), out o);
			return o;
		}

		public static object GetUnityObjectSelf(IntPtr L, int i, string typeName)
		{
			object o = GetLuaObject(L, i);
			if (o == null || (o is UnityEngine.Object u && u == null)) D.luaL_error(L, typeName + " expected, got nil");
			return o;
		}

		public static object GetNetObjectSelf(IntPtr L, int i, string typeName)
		{
			object o = GetLuaObject(L, i);
			if (o == null) D.luaL_error(L, typeName + " expected, got nil");
			return o;
		}

		public static double GetNumber(IntPtr L, int i)
		{
			if (D.lua_isnumber(L, i) == 0) Bad(L, i, "number");
			return D.lua_tonumber(L, i);
		}

		public static bool GetBoolean(IntPtr L, int i)
		{
			if (D.lua_type(L, i) != LuaTypes.LUA_TBOOLEAN) Bad(L, i, "boolean");
			return D.lua_toboolean(L, i);
		}

		public static string GetLuaString(IntPtr L, int i)
		{
			switch (D.lua_type(L, i))
			{
				case LuaTypes.LUA_TSTRING:
				case LuaTypes.LUA_TNUMBER: return D.lua_tostring(L, i);
				case LuaTypes.LUA_TBOOLEAN: return D.lua_toboolean(L, i).ToString();
				case LuaTypes.LUA_TUSERDATA: return GetLuaObject(L, i)?.ToString();
				default: return null;
			}
		}

		public static string GetString(IntPtr L, int i)
		{
			if (D.lua_type(L, i) <= LuaTypes.LUA_TNIL) Bad(L, i, "string");
			return GetLuaString(L, i);
		}

		// number -> double, string, bool, userdata -> its object, table -> Vector3 etc. by `class` or LuaTable, function -> LuaFunction.
		public static object GetVarObject(IntPtr L, int i)
		{
			i = Abs(L, i);
			switch (D.lua_type(L, i))
			{
				case LuaTypes.LUA_TNUMBER: return D.lua_tonumber(L, i);
				case LuaTypes.LUA_TSTRING: return D.lua_tostring(L, i);
				case LuaTypes.LUA_TBOOLEAN: return D.lua_toboolean(L, i);
				case LuaTypes.LUA_TUSERDATA: return GetLuaObject(L, i);
				case LuaTypes.LUA_TFUNCTION: return GetLuaFunction(L, i);
				case LuaTypes.LUA_TTABLE:
					switch (GetClass(L, i))
					{
						case "Vector2": return GetVector2(L, i);
						case "Vector3": return GetVector3(L, i);
						case "Vector4": return GetVector4(L, i);
						case "Quaternion": return GetQuaternion(L, i);
						case "Color": return GetColor(L, i);
						case "Ray": return GetRay(L, i);
						case "Bounds": return new Bounds(Field(L, i, "center"), Field(L, i, "size"));
					}
					D.lua_pushvalue(L, i);
					return new LuaTable(Instance, D.luaL_ref(L, REG));
				default: return null;
			}
		}

		// nil -> null; otherwise an instance of t (numbers convert to enums and primitives).
		public static object GetNetObject(IntPtr L, int i, Type t)
		{
			object o = GetVarObject(L, i);
			if (o == null || t.IsInstanceOfType(o)) return o;
			if (o is double d && t.IsEnum) return Enum.ToObject(t, (long)d);
			if (o is double n && t.IsPrimitive) return Convert.ChangeType(n, t);
			Bad(L, i, t.Name);
			return null;
		}

		public static UnityEngine.Object GetUnityObject(IntPtr L, int i, Type t)
		{
			if (D.lua_type(L, i) <= LuaTypes.LUA_TNIL) return null;
			UnityEngine.Object o = GetLuaObject(L, i) as UnityEngine.Object;
			if ((object)o == null || !t.IsInstanceOfType(o)) Bad(L, i, t.Name);
			return o;
		}

		public static Type GetTypeObject(IntPtr L, int i) { return (Type)GetNetObject(L, i, typeof(Type)); }

		public static LuaStringBuffer GetStringBuffer(IntPtr L, int i)
		{
			if (D.lua_type(L, i) == LuaTypes.LUA_TSTRING) return new LuaStringBuffer(D.lua_tobytes(L, i));
			return (LuaStringBuffer)GetNetObject(L, i, typeof(LuaStringBuffer));
		}

		public static LuaFunction GetLuaFunction(IntPtr L, int i)
		{
			if (D.lua_type(L, i) != LuaTypes.LUA_TFUNCTION) Bad(L, i, "function");
			D.lua_pushvalue(L, i);
			return new LuaFunction(Instance, D.luaL_ref(L, REG));
		}

		// From a table of numbers, a T[] userdata, or (for byte) a raw string.
		public static T[] GetArrayNumber<T>(IntPtr L, int i)
		{
			LuaTypes lt = D.lua_type(L, i);
			if (lt == LuaTypes.LUA_TSTRING && typeof(T) == typeof(byte)) return (T[])(object)D.lua_tobytes(L, i);
			if (lt != LuaTypes.LUA_TTABLE) return (T[])GetNetObject(L, i, typeof(T[]));
			i = Abs(L, i);
			T[] a = new T[(int)D.lua_objlen(L, i)];
			for (int k = 0; k < a.Length; k++)
			{
				D.lua_rawgeti(L, i, k + 1);
				a[k] = (T)Convert.ChangeType(D.lua_tonumber(L, -1), typeof(T));
				D.lua_pop(L, 1);
			}
			return a;
		}

		public static T[] GetArrayObject<T>(IntPtr L, int i)
		{
			if (D.lua_type(L, i) != LuaTypes.LUA_TTABLE) return (T[])GetNetObject(L, i, typeof(T[]));
			i = Abs(L, i);
			T[] a = new T[(int)D.lua_objlen(L, i)];
			for (int k = 0; k < a.Length; k++)
			{
				D.lua_rawgeti(L, i, k + 1);
				a[k] = (T)GetNetObject(L, -1, typeof(T));
				D.lua_pop(L, 1);
			}
			return a;
		}

		public static Vector2 GetVector2(IntPtr L, int i) { i = Table(L, i, "Vector2"); return new Vector2(Num(L, i, "x"), Num(L, i, "y")); }
		public static Vector3 GetVector3(IntPtr L, int i) { i = Table(L, i, "Vector3"); return new Vector3(Num(L, i, "x"), Num(L, i, "y"), Num(L, i, "z")); }
		public static Vector4 GetVector4(IntPtr L, int i) { i = Table(L, i, "Vector4"); return new Vector4(Num(L, i, "x"), Num(L, i, "y"), Num(L, i, "z"), Num(L, i, "w")); }
		public static Quaternion GetQuaternion(IntPtr L, int i) { i = Table(L, i, "Quaternion"); return new Quaternion(Num(L, i, "x"), Num(L, i, "y"), Num(L, i, "z"), Num(L, i, "w")); }
		public static Color GetColor(IntPtr L, int i) { i = Table(L, i, "Color"); return new Color(Num(L, i, "r"), Num(L, i, "g"), Num(L, i, "b"), Num(L, i, "a")); }
		public static Ray GetRay(IntPtr L, int i) { i = Table(L, i, "Ray"); return new Ray(Field(L, i, "origin"), Field(L, i, "direction")); }

		static int Table(IntPtr L, int i, string what)
		{
			if (D.lua_type(L, i) != LuaTypes.LUA_TTABLE) Bad(L, i, what);
			return Abs(L, i);
		}

		static float Num(IntPtr L, int t, string k)
		{
			D.lua_pushstring(L, k);
			D.lua_rawget(L, t);
			float f = (float)D.lua_tonumber(L, -1);
			D.lua_pop(L, 1);
			return f;
		}

		static Vector3 Field(IntPtr L, int t, string k)
		{
			D.lua_pushstring(L, k);
			D.lua_rawget(L, t);
			Vector3 v = GetVector3(L, -1);
			D.lua_pop(L, 1);
			return v;
		}

		// The `class` field of a table or of its metatable (raw reads), e.g. "Vector3".
		static string GetClass(IntPtr L, int i)
		{
			D.lua_pushstring(L, "class");
			D.lua_rawget(L, i);
			if (D.lua_type(L, -1) == LuaTypes.LUA_TNIL && D.lua_getmetatable(L, i) != 0)
			{
				D.lua_pushstring(L, "class");
				D.lua_rawget(L, -2);
				D.lua_remove(L, -2);
			}
			string s = D.lua_type(L, -1) == LuaTypes.LUA_TSTRING ? D.lua_tostring(L, -1) : null;
			D.lua_pop(L, 1);
			return s;
		}

		// A null entry accepts any value (the out-parameter placeholder), typeof(LuaTable) any table, a number any primitive.
		public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
		{
			for (int k = 0; k < types.Length; k++)
				if (!CheckType(L, types[k], Abs(L, begin + k))) return false;
			return true;
		}

		static bool CheckType(IntPtr L, Type t, int i)
		{
			LuaTypes lt = D.lua_type(L, i);
			if (t == null || t == typeof(object)) return true;
			if (t == typeof(LuaTable)) return lt == LuaTypes.LUA_TTABLE;
			if (t == typeof(LuaFunction)) return lt == LuaTypes.LUA_TFUNCTION;
			if (t == typeof(string)) return lt == LuaTypes.LUA_TSTRING || lt == LuaTypes.LUA_TNIL;
			if (t == typeof(bool)) return lt == LuaTypes.LUA_TBOOLEAN;
			if (t.IsPrimitive) return lt == LuaTypes.LUA_TNUMBER;
			if (tableTypes.Contains(t)) return lt == LuaTypes.LUA_TTABLE && GetClass(L, i) == t.Name;
			if (lt == LuaTypes.LUA_TNIL) return !t.IsValueType;
			if (lt == LuaTypes.LUA_TSTRING) return t == typeof(LuaStringBuffer) || t == typeof(byte[]);
			if (lt == LuaTypes.LUA_TFUNCTION) return typeof(Delegate).IsAssignableFrom(t);
			if (lt == LuaTypes.LUA_TTABLE) return t.IsArray;
			object o = GetLuaObject(L, i);
			return o != null && t.IsInstanceOfType(o);
		}
	}
}
