/*
 * Exposes GalvaTra.NetConnector to Lua. Register builds a table of method callbacks and property
 * accessors and passes it to LuaScriptMgr.RegisterLib under the name GalvaTra.NetConnector. Each
 * callback reads its arguments from the Lua stack, forwards the call to the C# object and returns
 * the number of values it pushed back. Instance members expect the connector in stack slot 1. Lua
 * code creates a connector through New, which takes two numbers, and then drives connecting,
 * sending, waiting and message dispatch through the wrapped methods. Wrong argument counts are
 * reported as Lua errors rather than C# exceptions.
 */
using System;
using LuaInterface;

public class GalvaTra_NetConnectorWrap
{
	public GalvaTra_NetConnectorWrap()
	{
	}

	/// <summary>
	/// Type object that GetClassType pushes to Lua on request.
	/// </summary>
	private static Type classType = typeof( GalvaTra.NetConnector );

	public static void Register( IntPtr L )
	{
		// Each Lua-visible name is bound to one static callback below. New and GetClassType need
		// no receiver, and every other entry expects a connector in slot 1. DispactchMessage is
		// spelled exactly like the C# method it forwards to.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod( "Connect", Connect ),
			new LuaMethod( "Close", Close ),
			new LuaMethod( "ReConnect", ReConnect ),
			new LuaMethod( "SendSyn", SendSyn ),
			new LuaMethod( "Send", Send ),
			new LuaMethod( "WaitConnect", WaitConnect ),
			new LuaMethod( "WaitSend", WaitSend ),
			new LuaMethod( "FireConnectEvent", FireConnectEvent ),
			new LuaMethod( "FireErrorEvent", FireErrorEvent ),
			new LuaMethod( "DispactchMessage", DispactchMessage ),
			new LuaMethod( "New", _CreateGalvaTra_NetConnector ),
			new LuaMethod( "GetClassType", GetClassType ),
		};

		// Each field pairs a getter with an optional setter. Only Enable passes a setter; the
		// other five pass null.
		LuaField[] fields = new LuaField[]
		{
			new LuaField( "Seqnum", get_Seqnum, null ),
			new LuaField( "Connected", get_Connected, null ),
			new LuaField( "IsEndPointArrive", get_IsEndPointArrive, null ),
			new LuaField( "SocketAddress", get_SocketAddress, null ),
			new LuaField( "Enable", get_Enable, set_Enable ),
			new LuaField( "DataAvailable", get_DataAvailable, null ),
		};

		// The final argument gives object as the base type of the registered library.
		LuaScriptMgr.RegisterLib( L, "GalvaTra.NetConnector", typeof( GalvaTra.NetConnector ), methods, fields, typeof( object ) );
	}

	/// <summary>
	/// The attribute marks the static callback so that native Lua code can call it under
	/// ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int _CreateGalvaTra_NetConnector( IntPtr L )
	{
		// New needs exactly two stack values. Both are read as Lua numbers and truncated by the
		// int casts, so New(3.7, 1) constructs with 3 and 1.
		int count = LuaDLL.lua_gettop( L );

		if ( count == 2 )
		{
			int arg0 = (int)LuaScriptMgr.GetNumber( L, 1 );
			int arg1 = (int)LuaScriptMgr.GetNumber( L, 2 );
			GalvaTra.NetConnector obj = new GalvaTra.NetConnector( arg0, arg1 );
			LuaScriptMgr.PushObject( L, obj );
			// Returning 1 tells Lua that one result, the new connector, was pushed.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return, so the return 0 after this branch
			// is not reached in practice.
			LuaDLL.luaL_error( L, "invalid arguments to method: GalvaTra.NetConnector.New" );
		}

		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int GetClassType( IntPtr L )
	{
		LuaScriptMgr.Push( L, classType );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_Seqnum( IntPtr L )
	{
		// Property getters receive the indexed object in slot 1 and resolve it to the C#
		// connector.
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		// When no connector is resolved, the error depends on slot 1's Lua type. A table gets
		// "unknown member name", and anything else is treated as indexing nil. The Lua error ends
		// the call, so the push below runs only with a non-null object.
		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name Seqnum" );
			else
				LuaDLL.luaL_error( L, "attempt to index Seqnum on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.Seqnum );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_Connected( IntPtr L )
	{
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name Connected" );
			else
				LuaDLL.luaL_error( L, "attempt to index Connected on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.Connected );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_IsEndPointArrive( IntPtr L )
	{
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name IsEndPointArrive" );
			else
				LuaDLL.luaL_error( L, "attempt to index IsEndPointArrive on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.IsEndPointArrive );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_SocketAddress( IntPtr L )
	{
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name SocketAddress" );
			else
				LuaDLL.luaL_error( L, "attempt to index SocketAddress on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.SocketAddress );
		return 1;
	}

	/// <summary>
	/// Enable follows the same lookup and error pattern as the other getters and pushes the current
	/// flag.
	/// </summary>
	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_Enable( IntPtr L )
	{
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name Enable" );
			else
				LuaDLL.luaL_error( L, "attempt to index Enable on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.Enable );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int get_DataAvailable( IntPtr L )
	{
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name DataAvailable" );
			else
				LuaDLL.luaL_error( L, "attempt to index DataAvailable on a nil value" );
		}

		LuaScriptMgr.Push( L, obj.DataAvailable );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int set_Enable( IntPtr L )
	{
		// The setter resolves its target from slot 1 and reports a missing object the same way the
		// getters do.
		object o = LuaScriptMgr.GetLuaObject( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)o;

		if ( obj == null )
		{
			LuaTypes types = LuaDLL.lua_type( L, 1 );

			if ( types == LuaTypes.LUA_TTABLE )
				LuaDLL.luaL_error( L, "unknown member name Enable" );
			else
				LuaDLL.luaL_error( L, "attempt to index Enable on a nil value" );
		}

		// The assigned value is read from slot 3, and slot 2 is not read. Returning 0 means
		// nothing is pushed back.
		obj.Enable = LuaScriptMgr.GetBoolean( L, 3 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int Connect( IntPtr L )
	{
		// Expects exactly three stack values: the connector, a string, and a number that the cast
		// truncates to int.
		LuaScriptMgr.CheckArgsCount( L, 3 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		string arg0 = LuaScriptMgr.GetLuaString( L, 2 );
		int arg1 = (int)LuaScriptMgr.GetNumber( L, 3 );
		obj.Connect( arg0, arg1 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int Close( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		obj.Close();
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ReConnect( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		obj.ReConnect();
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int SendSyn( IntPtr L )
	{
		// The payload in slot 2 is read with GetVarObject, so this wrapper does not require a
		// specific Lua type for it.
		LuaScriptMgr.CheckArgsCount( L, 2 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		object arg0 = LuaScriptMgr.GetVarObject( L, 2 );
		obj.SendSyn( arg0 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int Send( IntPtr L )
	{
		// Send's overloads are told apart only by stack size. Three values select Send(object,
		// bool), and four select Send(string, LuaStringBuffer, bool). For example, conn:Send(msg,
		// true) leaves three values, with conn itself first.
		int count = LuaDLL.lua_gettop( L );

		if ( count == 3 )
		{
			GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
			object arg0 = LuaScriptMgr.GetVarObject( L, 2 );
			bool arg1 = LuaScriptMgr.GetBoolean( L, 3 );
			obj.Send( arg0, arg1 );
			return 0;
		}
		else if ( count == 4 )
		{
			GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
			string arg0 = LuaScriptMgr.GetLuaString( L, 2 );
			LuaStringBuffer arg1 = LuaScriptMgr.GetStringBuffer( L, 3 );
			bool arg2 = LuaScriptMgr.GetBoolean( L, 4 );
			obj.Send( arg0, arg1, arg2 );
			return 0;
		}
		else
		{
			// Any other count, including the bare connector alone, raises a Lua error.
			LuaDLL.luaL_error( L, "invalid arguments to method: GalvaTra.NetConnector.Send" );
		}

		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int WaitConnect( IntPtr L )
	{
		// The single numeric argument is truncated to int before WaitConnect runs, and nothing is
		// returned to Lua.
		LuaScriptMgr.CheckArgsCount( L, 2 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		int arg0 = (int)LuaScriptMgr.GetNumber( L, 2 );
		obj.WaitConnect( arg0 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int WaitSend( IntPtr L )
	{
		// Same shape as WaitConnect: the connector plus one number truncated to int.
		LuaScriptMgr.CheckArgsCount( L, 2 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		int arg0 = (int)LuaScriptMgr.GetNumber( L, 2 );
		obj.WaitSend( arg0 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int FireConnectEvent( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 2 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		// Unlike the number and string arguments elsewhere, slot 2 is read as a C# object of type
		// SocketException.
		System.Net.Sockets.SocketException arg0 = (System.Net.Sockets.SocketException)LuaScriptMgr.GetNetObject( L, 2, typeof( System.Net.Sockets.SocketException ) );
		obj.FireConnectEvent( arg0 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int FireErrorEvent( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 2 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		System.Net.Sockets.SocketException arg0 = (System.Net.Sockets.SocketException)LuaScriptMgr.GetNetObject( L, 2, typeof( System.Net.Sockets.SocketException ) );
		obj.FireErrorEvent( arg0 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int DispactchMessage( IntPtr L )
	{
		// Takes only the connector, calls DispactchMessage without arguments and pushes no result.
		LuaScriptMgr.CheckArgsCount( L, 1 );
		GalvaTra.NetConnector obj = (GalvaTra.NetConnector)LuaScriptMgr.GetNetObjectSelf( L, 1, "GalvaTra.NetConnector" );
		obj.DispactchMessage();
		return 0;
	}
}
