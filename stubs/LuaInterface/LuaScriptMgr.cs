// Stand-in for ulua's LuaScriptMgr: one Lua 5.1 state, script loading, RegisterLib and the object translator.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using D = LuaInterface.LuaDLL;

namespace LuaInterface
{
	public partial class LuaScriptMgr
	{
		public static LuaScriptMgr Instance { get; private set; }
		internal IntPtr L;
		internal int tracebackRef;
		const int REG = D.LUA_REGISTRYINDEX;
		static readonly IntPtr Sentinel = (IntPtr)0x4C75614D;
		static readonly Dictionary<object, LuaCSFunction> trampolines = new Dictionary<object, LuaCSFunction>();
		static readonly Dictionary<Type, string> keywords = new Dictionary<Type, string> { { typeof(float), "float" }, { typeof(int), "int" }, { typeof(string), "string" }, { typeof(bool), "bool" } };
		readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		readonly Dictionary<object, int> backMap = new Dictionary<object, int>(new RefComparer());
		readonly Dictionary<object, object> enumBoxes = new Dictionary<object, object>();
		readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
		readonly Dictionary<string, int> classes = new Dictionary<string, int>();
		readonly HashSet<Type> bound = new HashSet<Type>(), wrapped = new HashSet<Type>();
		readonly List<int> pending = new List<int>();
		int nextIndex = 1, cacheRef, preludeRef, wrapRef, arrayMeta;

		sealed class RefComparer : IEqualityComparer<object>
		{
			bool IEqualityComparer<object>.Equals(object a, object b) { return ReferenceEquals(a, b); }
			public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
		}

		public LuaScriptMgr()
		{
			Instance = this;
			LuaBinder.wrapList.Clear();
			L = D.luaL_newstate();
			D.luaL_openlibs(L);
			D.lua_createtable(L, 0, 0);
			D.lua_createtable(L, 0, 1);
			D.lua_pushstring(L, "__mode");
			D.lua_pushstring(L, "v");
			D.lua_rawset(L, -3);
			D.lua_setmetatable(L, -2);
			cacheRef = D.luaL_ref(L, REG);
			byte[] src = Encoding.UTF8.GetBytes(Prelude);
			D.luaL_loadbuffer(L, src, (UIntPtr)src.Length, "=prelude");
			D.lua_pushlightuserdata(L, Sentinel);
			PushRaw(L, Log);
			PushRaw(L, Import);
			PushRaw(L, LoadScript);
			PushRaw(L, GetMember);
			PushRaw(L, SetMember);
			PushRaw(L, CallMember);
			if (D.lua_pcall(L, 7, 1, 0) != 0) throw new LuaException(D.lua_tostring(L, -1));
			preludeRef = D.luaL_ref(L, REG);
			wrapRef = PreludeRef("wrap");
			tracebackRef = PreludeRef("traceback");
			foreach (string c in new[] { "Vector2", "Vector3", "Vector4", "Quaternion", "Color", "Ray", "Bounds" }) classes[c] = PreludeRef(c);
			D.luaL_newmetatable(L, "LuaInterface.Array");
			InitMeta(L, true);
			arrayMeta = D.luaL_ref(L, REG);
			LuaBinder.Bind(L, "DelegateFactory");
		}

		public IntPtr GetL() { return L; }

		// The prelude already ran in the constructor; the caller loads Main.lua next.
		public void Start() { }

		/// <summary>
		/// A script that is missing, fails to compile or raises an error is logged here, and the
		/// call returns null. ulua's DoFile throws an exception instead.
		/// </summary>
		public object[] DoFile(string name)
		{
			if (L == IntPtr.Zero) return null;
			byte[] b = ReadScript(name);
			if (b == null) { UnityEngine.Debug.LogError("Lua script not found: " + name); return null; }
			int top = D.lua_gettop(L);
			D.lua_rawgeti(L, REG, tracebackRef);
			if (LoadBuffer(L, b, name) == 0) return PCall(L, top, 0);
			UnityEngine.Debug.LogError(D.lua_tostring(L, -1));
			D.lua_settop(L, top);
			return null;
		}

		// A global (dotted names allowed) that is not a function, or a closed state, is a silent no-op returning null.
		public object[] CallLuaFunction(string name, params object[] args)
		{
			if (L == IntPtr.Zero) return null;
			int top = D.lua_gettop(L);
			D.lua_rawgeti(L, REG, tracebackRef);
			D.lua_pushvalue(L, D.LUA_GLOBALSINDEX);
			RawPath(L, name);
			if (D.lua_type(L, -1) != LuaTypes.LUA_TFUNCTION) { D.lua_settop(L, top); return null; }
			args = args ?? new object[] { null };
			foreach (object a in args) PushVarObject(L, a);
			return PCall(L, top, args.Length);
		}

		public LuaTable GetLuaTable(string name)
		{
			if (L == IntPtr.Zero) return null;
			int top = D.lua_gettop(L);
			D.lua_pushvalue(L, D.LUA_GLOBALSINDEX);
			RawPath(L, name);
			LuaTable t = D.lua_type(L, -1) == LuaTypes.LUA_TTABLE ? new LuaTable(this, D.luaL_ref(L, REG)) : null;
			D.lua_settop(L, top);
			return t;
		}

		public void Destroy()
		{
			if (L == IntPtr.Zero) return;
			lock (pending) pending.Clear();
			LuaScriptMgr current = Instance;
			Instance = this;
			D.lua_close(L);
			L = IntPtr.Zero;
			objects.Clear();
			backMap.Clear();
			Instance = current == this ? null : current;
		}

		// Stack: [top] traceback, function, nargs arguments. Returns the results, or null after logging an error.
		internal object[] PCall(IntPtr L, int top, int nargs)
		{
			ReleasePending();
			object[] r = null;
			if (D.lua_pcall(L, nargs, D.LUA_MULTRET, top + 1) != 0) UnityEngine.Debug.LogError(D.lua_tostring(L, -1));
			else
			{
				r = new object[D.lua_gettop(L) - top - 1];
				for (int k = 0; k < r.Length; k++) r[k] = GetVarObject(L, top + 2 + k);
			}
			D.lua_settop(L, top);
			return r;
		}

		internal void Release(int reference) { lock (pending) if (L != IntPtr.Zero) pending.Add(reference); }

		internal void ReleasePending()
		{
			lock (pending)
			{
				foreach (int r in pending) D.luaL_unref(L, REG, r);
				pending.Clear();
			}
		}

		// Scripts come from the game's loader: "Main.lua" and require("ui.panel") read "Main.lua" and "ui/panel.lua".
		static string ScriptName(string name)
		{
			if (name.EndsWith(".lua", StringComparison.OrdinalIgnoreCase)) name = name.Substring(0, name.Length - 4);
			return name.Replace('.', '/') + ".lua";
		}

		static byte[] ReadScript(string name)
		{
			try
			{
				ResourcesManager rm = ResourcesManager.Instance;
				return rm != null ? rm.GetLuaScriptFileData(ScriptName(name)) : null;
			}
			catch (Exception e) { UnityEngine.Debug.LogError(e); return null; }
		}

		static int LoadBuffer(IntPtr L, byte[] b, string name)
		{
			if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) { byte[] c = new byte[b.Length - 3]; Array.Copy(b, 3, c, 0, c.Length); b = c; }
			return D.luaL_loadbuffer(L, b, (UIntPtr)b.Length, "@" + ScriptName(name));
		}

		// Replaces the table on top of the stack by the value at a dotted path (raw reads; nil when absent).
		internal static void RawPath(IntPtr L, string path)
		{
			foreach (string k in path.Split('.'))
			{
				if (D.lua_type(L, -1) != LuaTypes.LUA_TTABLE) { D.lua_pop(L, 1); D.lua_pushnil(L); return; }
				D.lua_pushstring(L, k);
				D.lua_rawget(L, -2);
				D.lua_remove(L, -2);
			}
		}

		// Pushes the table at a dotted global path, creating missing levels with rawset.
		static void PushLib(IntPtr L, string lib)
		{
			D.lua_pushvalue(L, D.LUA_GLOBALSINDEX);
			foreach (string k in lib.Split('.'))
			{
				D.lua_pushstring(L, k);
				D.lua_rawget(L, -2);
				if (D.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
				{
					D.lua_pop(L, 1);
					D.lua_createtable(L, 0, 0);
					D.lua_pushstring(L, k);
					D.lua_pushvalue(L, -2);
					D.lua_rawset(L, -4);
				}
				D.lua_remove(L, -2);
			}
		}

		int PreludeRef(string name)
		{
			D.lua_rawgeti(L, REG, preludeRef);
			D.lua_pushstring(L, name);
			D.lua_rawget(L, -2);
			int r = D.luaL_ref(L, REG);
			D.lua_pop(L, 1);
			return r;
		}

		// Every function handed to Lua runs inside this guard: an exception becomes (sentinel, message).
		static LuaCSFunction Trampoline(LuaCSFunction f)
		{
			object key = f.Target == null ? (object)f.Method.MethodHandle.Value : f;
			LuaCSFunction t;
			lock (trampolines)
				if (!trampolines.TryGetValue(key, out t)) trampolines[key] = t = L => Guard(f, L);
			return t;
		}

		static int Guard(LuaCSFunction f, IntPtr L)
		{
			try { return f(L); }
			catch (Exception e)
			{
				D.lua_settop(L, 0);
				D.lua_pushlightuserdata(L, Sentinel);
				D.lua_pushstring(L, e is LuaException ? e.Message : e.ToString());
				return 2;
			}
		}

		// A raw trampoline: callers that check for the sentinel themselves (getters, setters, __gc).
		static void PushRaw(IntPtr L, LuaCSFunction f) { D.lua_pushcclosure(L, Trampoline(f), 0); }

		// The trampoline inside the prelude's wrapper, which raises the error at the Lua caller.
		static void PushFunction(IntPtr L, LuaCSFunction f)
		{
			D.lua_rawgeti(L, REG, Instance.wrapRef);
			PushRaw(L, f);
			D.lua_pcall(L, 1, 1, 0);
		}

		static void SetFunction(IntPtr L, string key, LuaCSFunction f, bool wrapped)
		{
			D.lua_pushstring(L, key);
			if (wrapped) PushFunction(L, f); else PushRaw(L, f);
			D.lua_rawset(L, -3);
		}

		// Fills the new metatable on top of the stack.
		void InitMeta(IntPtr L, bool array)
		{
			D.lua_pushlightuserdata(L, Sentinel);
			D.lua_pushboolean(L, 1);
			D.lua_rawset(L, -3);
			SetFunction(L, "__gc", Collect, false);
			SetFunction(L, "__tostring", ToStringMeta, true);
			if (array)
			{
				SetFunction(L, "__index", ArrayIndex, true);
				SetFunction(L, "__newindex", ArrayNewIndex, true);
				return;
			}
			foreach (string k in new[] { "index", "newindex", "call" })
			{
				D.lua_pushstring(L, "__" + k);
				D.lua_rawgeti(L, REG, preludeRef);
				D.lua_pushstring(L, k);
				D.lua_rawget(L, -2);
				D.lua_remove(L, -2);
				D.lua_rawset(L, -3);
			}
		}

		// Pushes the metatable of a type (get-or-create; registry key AssemblyQualifiedName), linked to its parent's.
		void PushMeta(IntPtr L, Type t)
		{
			int r;
			if (t.IsArray) r = arrayMeta;
			else if (!metas.TryGetValue(t, out r))
			{
				if (D.luaL_newmetatable(L, t.AssemblyQualifiedName ?? t.FullName ?? t.Name) != 0)
				{
					InitMeta(L, false);
					Type p = Parent(t);
					if (p != null) { PushMeta(L, p); D.lua_setmetatable(L, -2); }
				}
				metas[t] = r = D.luaL_ref(L, REG);
			}
			D.lua_rawgeti(L, REG, r);
		}

		static Type Parent(Type t)
		{
			if (t == typeof(object)) return null;
			if (t.IsInterface) return typeof(object);
			if (t.BaseType == typeof(object) && t != typeof(System.Collections.IEnumerator) && typeof(System.Collections.IEnumerator).IsAssignableFrom(t)) return typeof(System.Collections.IEnumerator);
			return t.BaseType;
		}

		// Lazy binding: the binder names of the type and of each parent (FullName with '.' and '+' as '_', Name, Generic_Arg).
		void BindChain(IntPtr L, Type t)
		{
			for (; t != null; t = Parent(t))
			{
				if (t.IsArray || !bound.Add(t)) continue;
				if (t.IsGenericType)
				{
					int q = t.Name.IndexOf('`');
					string n = q < 0 ? t.Name : t.Name.Substring(0, q);
					foreach (Type a in t.GetGenericArguments()) { string k; n += "_" + (keywords.TryGetValue(a, out k) ? k : a.Name); }
					LuaBinder.Bind(L, n);
					continue;
				}
				if (t.FullName != null) LuaBinder.Bind(L, t.FullName.Replace('.', '_').Replace('+', '_'));
				LuaBinder.Bind(L, t.Name);
			}
		}

		// One userdata per live object (weak-valued cache; enums boxed once); cache = false (PushValue) makes a fresh one.
		void PushUserdata(IntPtr L, object o, bool cache)
		{
			int idx;
			if (cache && o is Enum) o = EnumBox(o);
			if (cache && backMap.TryGetValue(o, out idx))
			{
				D.lua_rawgeti(L, REG, cacheRef);
				D.lua_rawgeti(L, -1, idx);
				D.lua_remove(L, -2);
				if (D.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA) return;
				D.lua_pop(L, 1);
			}
			Type t = o.GetType();
			BindChain(L, t);
			idx = nextIndex++;
			Marshal.WriteInt32(D.lua_newuserdata(L, (UIntPtr)4), idx);
			PushMeta(L, t);
			D.lua_setmetatable(L, -2);
			objects[idx] = o;
			if (!cache) return;
			backMap[o] = idx;
			D.lua_rawgeti(L, REG, cacheRef);
			D.lua_pushvalue(L, -2);
			D.lua_rawseti(L, -2, idx);
			D.lua_pop(L, 1);
		}

		object EnumBox(object e)
		{
			object b;
			if (!enumBoxes.TryGetValue(e, out b)) enumBoxes[e] = b = e;
			return b;
		}

		public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
		{
			LuaScriptMgr m = Instance;
			int top = D.lua_gettop(L);
			m.wrapped.Add(t);
			m.PushMeta(L, t);
			foreach (LuaMethod r in regs) SetFunction(L, r.name, r.func, true);
			foreach (LuaField f in fields)
			{
				D.lua_pushstring(L, f.name);
				D.lua_createtable(L, 2, 0);
				if (f.getter != null) { PushRaw(L, f.getter); D.lua_rawseti(L, -2, 1); }
				if (f.setter != null) { PushRaw(L, f.setter); D.lua_rawseti(L, -2, 2); }
				D.lua_rawset(L, -3);
			}
			if (baseType != null && baseType != t) { m.PushMeta(L, baseType); D.lua_setmetatable(L, -2); }
			PushLib(L, libName);
			D.lua_pushvalue(L, -2);
			D.lua_setmetatable(L, -2);
			D.lua_settop(L, top);
		}

		// Enum library: IntToEnum on the table, each value read through its getter on first access and cached.
		public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] enums)
		{
			int top = D.lua_gettop(L);
			PushLib(L, libName);
			D.lua_rawgeti(L, REG, Instance.preludeRef);
			D.lua_pushstring(L, "enumlib");
			D.lua_rawget(L, -2);
			D.lua_pushvalue(L, top + 1);
			D.lua_createtable(L, 0, enums.Length);
			foreach (LuaMethod r in enums)
			{
				if (r.name != "IntToEnum") { SetFunction(L, r.name, r.func, false); continue; }
				D.lua_pushstring(L, r.name);
				PushFunction(L, r.func);
				D.lua_rawset(L, top + 1);
			}
			D.lua_pcall(L, 2, 0, 0);
			D.lua_settop(L, top);
		}

		public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
		{
			int top = D.lua_gettop(L);
			PushLib(L, libName);
			foreach (LuaMethod r in regs) SetFunction(L, r.name, r.func, true);
			D.lua_settop(L, top);
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Collect(IntPtr L)
		{
			LuaScriptMgr m = Instance;
			int idx = Marshal.ReadInt32(D.lua_touserdata(L, 1)), j;
			object o;
			if (m == null || !m.objects.TryGetValue(idx, out o)) return 0;
			m.objects.Remove(idx);
			if (m.backMap.TryGetValue(o, out j) && j == idx) m.backMap.Remove(o);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ToStringMeta(IntPtr L)
		{
			object o = GetLuaObject(L, 1);
			D.lua_pushstring(L, o != null ? o.ToString() : "table");
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ArrayIndex(IntPtr L)
		{
			Array a = (Array)GetLuaObject(L, 1);
			if (D.lua_type(L, 2) == LuaTypes.LUA_TNUMBER) PushVarObject(L, a.GetValue((int)D.lua_tonumber(L, 2)));
			else if (D.lua_tostring(L, 2) == "Length") D.lua_pushnumber(L, a.Length);
			else D.luaL_error(L, "unknown member name " + D.lua_tostring(L, 2));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ArrayNewIndex(IntPtr L)
		{
			Array a = (Array)GetLuaObject(L, 1);
			a.SetValue(GetNetObject(L, 3, a.GetType().GetElementType()), (int)GetNumber(L, 2));
			return 0;
		}

		// A public field, property or method named by argument 2 on the type of the object at 1, if that type has no wrap of its own.
		static MemberInfo Reflected(IntPtr L, out object o)
		{
			o = GetLuaObject(L, 1);
			if (o == null || Instance.wrapped.Contains(o.GetType())) return null;
			MemberInfo[] m = o.GetType().GetMember(GetString(L, 2), BindingFlags.Public | BindingFlags.Instance);
			return m.Length > 0 ? m[0] : null;
		}

		// After the metatables: (false, value) for a field or property, true for a method, nothing when there is no such member.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMember(IntPtr L)
		{
			MemberInfo m = Reflected(L, out object o);
			if (m is MethodInfo) { D.lua_pushboolean(L, 1); return 1; }
			D.lua_pushboolean(L, 0);
			if (m is FieldInfo f) PushVarObject(L, f.GetValue(o));
			else if (m is PropertyInfo p) PushVarObject(L, p.GetValue(o, null));
			else return 0;
			return 2;
		}

		// After the metatables: true when a field or property was set.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetMember(IntPtr L)
		{
			MemberInfo m = Reflected(L, out object o);
			if (m is FieldInfo f) f.SetValue(o, GetNetObject(L, 3, f.FieldType));
			else if (m is PropertyInfo p) p.SetValue(o, GetNetObject(L, 3, p.PropertyType), null);
			else return 0;
			D.lua_pushboolean(L, 1);
			return 1;
		}

		// (name, self, arguments): the public method of that name on self's type that takes as many arguments.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CallMember(IntPtr L)
		{
			string name = GetString(L, 1);
			D.lua_remove(L, 1);
			object o = GetLuaObject(L, 1);
			int n = D.lua_gettop(L) - 1;
			MethodInfo m = o == null ? null : Array.Find(o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance), x => x.Name == name && x.GetParameters().Length == n);
			if (m == null) throw new LuaException("no overload for method " + name + " takes '" + n + "' arguments");
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[n];
			for (int k = 0; k < n; k++) args[k] = GetNetObject(L, k + 2, ps[k].ParameterType);
			object r = m.Invoke(o, args);
			if (m.ReturnType == typeof(void)) return 0;
			PushVarObject(L, r);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Log(IntPtr L)
		{
			UnityEngine.Debug.Log(D.lua_tostring(L, 1));
			return 0;
		}

		// import("A.B") binds LuaBinder's "A_B" and returns the library table.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Import(IntPtr L)
		{
			string name = GetString(L, 1);
			LuaBinder.Bind(L, name.Replace('.', '_'));
			D.lua_pushvalue(L, D.LUA_GLOBALSINDEX);
			RawPath(L, name);
			return 1;
		}

		// The searcher behind require, dofile and loadfile: the chunk, or nil and a message.
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LoadScript(IntPtr L)
		{
			string name = GetString(L, 1);
			byte[] b = ReadScript(name);
			if (b == null) D.lua_pushstring(L, "cannot find Lua script " + ScriptName(name));
			else if (LoadBuffer(L, b, name) == 0) return 1;
			D.lua_pushnil(L);
			D.lua_insert(L, -2);
			return 2;
		}
	}
}
