// Stand-in for ulua's LuaMethod, LuaField, LuaStringBuffer, LuaFunction and LuaTable (registry references).
using System;
using D = LuaInterface.LuaDLL;

namespace LuaInterface
{
	public struct LuaMethod
	{
		public string name;
		public LuaCSFunction func;
		public LuaMethod(string name, LuaCSFunction func) { this.name = name; this.func = func; }
	}

	public struct LuaField
	{
		public string name;
		public LuaCSFunction getter, setter;
		public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter) { this.name = name; this.getter = getter; this.setter = setter; }
	}

	// Raw bytes (protobuf payloads) that travel as a Lua string without UTF-8 conversion.
	public class LuaStringBuffer
	{
		public byte[] buffer;
		public LuaStringBuffer(byte[] buf) { buffer = buf; }
	}

	// A registry reference; a finalizer only queues it, the manager releases it on the main thread.
	public abstract class LuaBase : IDisposable
	{
		internal readonly LuaScriptMgr owner;
		internal int reference;
		internal LuaBase(LuaScriptMgr owner, int reference) { this.owner = owner; this.reference = reference; }
		~LuaBase() { if (reference != 0) owner.Release(reference); }

		public void Dispose()
		{
			if (reference != 0 && owner.L != IntPtr.Zero) D.luaL_unref(owner.L, D.LUA_REGISTRYINDEX, reference);
			reference = 0;
			GC.SuppressFinalize(this);
		}

		internal IntPtr State()
		{
			if (owner.L == IntPtr.Zero || reference == 0) throw new LuaException("the Lua state of this reference is closed");
			return owner.L;
		}
	}

	public class LuaFunction : LuaBase
	{
		internal LuaFunction(LuaScriptMgr owner, int reference) : base(owner, reference) { }

		// Pushes the traceback handler and the function; returns the top to hand to PCall and EndPCall.
		public int BeginPCall()
		{
			IntPtr L = State();
			int top = D.lua_gettop(L);
			D.lua_rawgeti(L, D.LUA_REGISTRYINDEX, owner.tracebackRef);
			D.lua_rawgeti(L, D.LUA_REGISTRYINDEX, reference);
			return top;
		}

		// Results stay on the stack (from top + 2) until EndPCall; an error is logged.
		public bool PCall(int top, int nargs)
		{
			owner.ReleasePending();
			if (D.lua_pcall(owner.L, nargs, D.LUA_MULTRET, top + 1) == 0) return true;
			UnityEngine.Debug.LogError(D.lua_tostring(owner.L, -1));
			return false;
		}

		public void EndPCall(int top) { D.lua_settop(owner.L, top); }

		public object[] Call(params object[] args)
		{
			int top = BeginPCall();
			foreach (object a in args ?? new object[0]) LuaScriptMgr.PushVarObject(owner.L, a);
			return owner.PCall(owner.L, top, args == null ? 0 : args.Length);
		}
	}

	public class LuaTable : LuaBase
	{
		internal LuaTable(LuaScriptMgr owner, int reference) : base(owner, reference) { }

		// Follows dotted paths: t["BufferID.Burn"] is t.BufferID.Burn (raw reads, nil when absent).
		public object this[string path]
		{
			get
			{
				IntPtr L = State();
				int top = D.lua_gettop(L);
				D.lua_rawgeti(L, D.LUA_REGISTRYINDEX, reference);
				LuaScriptMgr.RawPath(L, path);
				object o = LuaScriptMgr.GetVarObject(L, -1);
				D.lua_settop(L, top);
				return o;
			}
		}
	}
}
