/*
 * Exposes GalvaTra.StringParser's static helpers to Lua by registering them with
 * LuaScriptMgr.RegisterLib under GalvaTra.StringParser, with no fields. Because the helpers are
 * static, each callback reads its arguments from stack slot 1 onward with no receiver, calls the
 * C# helper and pushes one result. Strings are parsed into Unity colors, vectors, rects,
 * quaternions, integer lists or an object of a requested type. ToString picks a C# overload from
 * the type of its Lua argument, and a __tostring entry lets Lua print wrapped instances.
 */
using System;
using LuaInterface;

public class GalvaTra_StringParserWrap
{
	public GalvaTra_StringParserWrap()
	{
	}

	private static Type classType = typeof( GalvaTra.StringParser );

	public static void Register( IntPtr L )
	{
		// Besides the helpers, the table carries New, GetClassType and a __tostring metamethod.
		// __tostring is bound to Lua_ToString, which is separate from the ToString helper
		// callback.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod( "WordCount", WordCount ),
			new LuaMethod( "LimitWordCount", LimitWordCount ),
			new LuaMethod( "ToString", ToString ),
			new LuaMethod( "ParseColor", ParseColor ),
			new LuaMethod( "ParseByteColor", ParseByteColor ),
			new LuaMethod( "ParseIntArray", ParseIntArray ),
			new LuaMethod( "ParseIntMatrix", ParseIntMatrix ),
			new LuaMethod( "ParseVector3", ParseVector3 ),
			new LuaMethod( "ParseVector2", ParseVector2 ),
			new LuaMethod( "ParseRect", ParseRect ),
			new LuaMethod( "ParseVector4", ParseVector4 ),
			new LuaMethod( "ParseQuaternion", ParseQuaternion ),
			new LuaMethod( "ParseObject", ParseObject ),
			new LuaMethod( "New", _CreateGalvaTra_StringParser ),
			new LuaMethod( "GetClassType", GetClassType ),
			new LuaMethod( "__tostring", Lua_ToString ),
		};

		// Empty, because the parser exposes no properties to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib( L, "GalvaTra.StringParser", typeof( GalvaTra.StringParser ), methods, fields, typeof( object ) );
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int _CreateGalvaTra_StringParser( IntPtr L )
	{
		int count = LuaDLL.lua_gettop( L );

		// New accepts no arguments, so any value on the stack raises a Lua error.
		if ( count == 0 )
		{
			GalvaTra.StringParser obj = new GalvaTra.StringParser();
			LuaScriptMgr.PushObject( L, obj );
			return 1;
		}
		else
		{
			LuaDLL.luaL_error( L, "invalid arguments to method: GalvaTra.StringParser.New" );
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
	static int Lua_ToString( IntPtr L )
	{
		// Slot 1 holds the value being printed. If it resolves to a C# object, that object's own
		// ToString text is pushed; otherwise a fixed string naming the class is pushed.
		object obj = LuaScriptMgr.GetLuaObject( L, 1 );

		if ( obj != null )
			LuaScriptMgr.Push( L, obj.ToString() );
		else
			LuaScriptMgr.Push( L, "Table: GalvaTra.StringParser" );

		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int WordCount( IntPtr L )
	{
		// The string sits in slot 1 because static helpers have no receiver.
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		int o = GalvaTra.StringParser.WordCount( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int LimitWordCount( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 2 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		// The limit is truncated to int, so LimitWordCount(s, 5.9) passes 5.
		int arg1 = (int)LuaScriptMgr.GetNumber( L, 2 );
		string o = GalvaTra.StringParser.LimitWordCount( arg0, arg1 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ToString( IntPtr L )
	{
		int count = LuaDLL.lua_gettop( L );

		// Each branch requires exactly one argument and tests its type in turn: Vector2, Color,
		// Vector4, Vector3, Quaternion, then object. The object test comes last so the value-type
		// overloads are tried first. Moving it earlier could route those values to
		// ToString(object).
		if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( UnityEngine.Vector2 ) ) )
		{
			UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( UnityEngine.Color ) ) )
		{
			UnityEngine.Color arg0 = LuaScriptMgr.GetColor( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( UnityEngine.Vector4 ) ) )
		{
			UnityEngine.Vector4 arg0 = LuaScriptMgr.GetVector4( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( UnityEngine.Vector3 ) ) )
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( UnityEngine.Quaternion ) ) )
		{
			UnityEngine.Quaternion arg0 = LuaScriptMgr.GetQuaternion( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else if ( count == 1 && LuaScriptMgr.CheckTypes( L, 1, typeof( object ) ) )
		{
			object arg0 = LuaScriptMgr.GetVarObject( L, 1 );
			string o = GalvaTra.StringParser.ToString( arg0 );
			LuaScriptMgr.Push( L, o );
			return 1;
		}
		else
		{
			// Reached when the argument count is not 1 or none of the type checks match.
			LuaDLL.luaL_error( L, "invalid arguments to method: GalvaTra.StringParser.ToString" );
		}

		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseColor( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Color o = GalvaTra.StringParser.ParseColor( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseByteColor( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Color o = GalvaTra.StringParser.ParseByteColor( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseIntArray( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 2 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		// The separator arrives as a number and is cast through ushort to char. Lua therefore
		// passes a character code, for example 44 for a comma.
		char arg1 = (char)( (ushort)LuaScriptMgr.GetNumber( L, 2 ) );
		System.Collections.Generic.List<int> o = GalvaTra.StringParser.ParseIntArray( arg0, arg1 );
		// The resulting List<int> is handed back through PushObject as a C# object, not through a
		// Push overload.
		LuaScriptMgr.PushObject( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseIntMatrix( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		// Takes only the source string. The result is a flat List<int>, pushed the same way as in
		// ParseIntArray.
		System.Collections.Generic.List<int> o = GalvaTra.StringParser.ParseIntMatrix( arg0 );
		LuaScriptMgr.PushObject( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseVector3( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Vector3 o = GalvaTra.StringParser.ParseVector3( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseVector2( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Vector2 o = GalvaTra.StringParser.ParseVector2( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseRect( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Rect o = GalvaTra.StringParser.ParseRect( arg0 );
		// Rect is pushed with PushValue, unlike the vector, color and quaternion results, which
		// use Push.
		LuaScriptMgr.PushValue( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseVector4( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Vector4 o = GalvaTra.StringParser.ParseVector4( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseQuaternion( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 1 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		UnityEngine.Quaternion o = GalvaTra.StringParser.ParseQuaternion( arg0 );
		LuaScriptMgr.Push( L, o );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaCSFunction ) )]
	static int ParseObject( IntPtr L )
	{
		LuaScriptMgr.CheckArgsCount( L, 2 );
		string arg0 = LuaScriptMgr.GetLuaString( L, 1 );
		// Slot 2 must supply a Type, read with GetTypeObject. The parsed result, whose C# type
		// depends on that Type, is pushed with PushVarObject.
		Type arg1 = LuaScriptMgr.GetTypeObject( L, 2 );
		object o = GalvaTra.StringParser.ParseObject( arg0, arg1 );
		LuaScriptMgr.PushVarObject( L, o );
		return 1;
	}
}
