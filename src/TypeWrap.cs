/*
 * Exposes System.Type to Lua. Register builds a table of method callbacks and a table of property
 * getters, then passes both to LuaScriptMgr.RegisterLib under the name System.Type. Most callbacks
 * read their arguments from the Lua stack L, call the matching System.Type member and push one
 * result back. Instance callbacks expect the Type object in stack slot 1, while static members
 * such as Delimiter or GetTypeFromHandle read only their own arguments. Methods with several .NET
 * overloads choose one by argument count, and when counts collide, by LuaScriptMgr.CheckTypes
 * tests tried in source order. A Lua function passed where a .NET delegate is expected is wrapped
 * in a lambda that calls back into the main Lua state.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only holder. Its private callbacks are reachable from Lua only through the delegates that
/// Register places in the regs and fields arrays.
/// </summary>
public class TypeWrap
{
	/// <summary>
	/// Cached typeof(System.Type). GetClassType pushes it so Lua can get the Type object that
	/// describes System.Type itself, rather than any particular Type instance.
	/// </summary>
	static Type classType = typeof(System.Type);

	/// <summary>
	/// Builds the method and field tables and hands them to RegisterLib in one call. Nothing here
	/// reads or pushes Lua stack values directly.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua sees with a static callback. For GetType, ToString, Equals
		// and GetHashCode, the C# method group also contains members inherited from object. The
		// conversion picks the static IntPtr-taking overload defined below, because it is the only
		// one whose signature fits a callback taking the Lua state. "New" and "GetClassType" are
		// not System.Type members; they map to the two helper callbacks defined first.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsEnumDefined", IsEnumDefined),
			new LuaMethod("GetEnumName", GetEnumName),
			new LuaMethod("GetEnumNames", GetEnumNames),
			new LuaMethod("FindInterfaces", FindInterfaces),
			new LuaMethod("FindMembers", FindMembers),
			new LuaMethod("IsSubclassOf", IsSubclassOf),
			new LuaMethod("IsAssignableFrom", IsAssignableFrom),
			new LuaMethod("GetType", GetType),
			new LuaMethod("GetElementType", GetElementType),
			new LuaMethod("GetArrayRank", GetArrayRank),
			new LuaMethod("GetGenericTypeDefinition", GetGenericTypeDefinition),
			new LuaMethod("GetGenericArguments", GetGenericArguments),
			new LuaMethod("GetGenericParameterConstraints", GetGenericParameterConstraints),
			new LuaMethod("GetConstructor", GetConstructor),
			new LuaMethod("GetConstructors", GetConstructors),
			new LuaMethod("GetEvent", GetEvent),
			new LuaMethod("GetEvents", GetEvents),
			new LuaMethod("GetField", GetField),
			new LuaMethod("GetFields", GetFields),
			new LuaMethod("GetMember", GetMember),
			new LuaMethod("GetMembers", GetMembers),
			new LuaMethod("GetMethod", GetMethod),
			new LuaMethod("GetMethods", GetMethods),
			new LuaMethod("GetNestedType", GetNestedType),
			new LuaMethod("GetNestedTypes", GetNestedTypes),
			new LuaMethod("GetProperty", GetProperty),
			new LuaMethod("GetProperties", GetProperties),
			new LuaMethod("GetDefaultMembers", GetDefaultMembers),
			new LuaMethod("GetTypeHandle", GetTypeHandle),
			new LuaMethod("GetTypeArray", GetTypeArray),
			new LuaMethod("GetTypeCode", GetTypeCode),
			new LuaMethod("GetTypeFromCLSID", GetTypeFromCLSID),
			new LuaMethod("GetTypeFromProgID", GetTypeFromProgID),
			new LuaMethod("InvokeMember", InvokeMember),
			new LuaMethod("GetInterface", GetInterface),
			new LuaMethod("GetInterfaces", GetInterfaces),
			new LuaMethod("GetInterfaceMap", GetInterfaceMap),
			new LuaMethod("IsInstanceOfType", IsInstanceOfType),
			new LuaMethod("IsEquivalentTo", IsEquivalentTo),
			new LuaMethod("GetEnumUnderlyingType", GetEnumUnderlyingType),
			new LuaMethod("GetEnumValues", GetEnumValues),
			new LuaMethod("MakeArrayType", MakeArrayType),
			new LuaMethod("MakeByRefType", MakeByRefType),
			new LuaMethod("MakeGenericType", MakeGenericType),
			new LuaMethod("MakePointerType", MakePointerType),
			new LuaMethod("ToString", ToString),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("GetTypeFromHandle", GetTypeFromHandle),
			new LuaMethod("ReflectionOnlyGetType", ReflectionOnlyGetType),
			new LuaMethod("New", _CreateSystem_Type),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Property table. Each entry names a Type property and supplies a getter, and the setter
		// slot is null in every entry. Static properties (Delimiter, EmptyTypes, Missing, the
		// three Filter delegates and DefaultBinder) share this list with instance ones. Only their
		// getters differ, by never reading slot 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Delimiter", get_Delimiter, null),
			new LuaField("EmptyTypes", get_EmptyTypes, null),
			new LuaField("Missing", get_Missing, null),
			new LuaField("FilterAttribute", get_FilterAttribute, null),
			new LuaField("FilterName", get_FilterName, null),
			new LuaField("FilterNameIgnoreCase", get_FilterNameIgnoreCase, null),
			new LuaField("IsSerializable", get_IsSerializable, null),
			new LuaField("ContainsGenericParameters", get_ContainsGenericParameters, null),
			new LuaField("IsVisible", get_IsVisible, null),
			new LuaField("MemberType", get_MemberType, null),
			new LuaField("Namespace", get_Namespace, null),
			new LuaField("AssemblyQualifiedName", get_AssemblyQualifiedName, null),
			new LuaField("FullName", get_FullName, null),
			new LuaField("Assembly", get_Assembly, null),
			new LuaField("Module", get_Module, null),
			new LuaField("IsNested", get_IsNested, null),
			new LuaField("DeclaringType", get_DeclaringType, null),
			new LuaField("DeclaringMethod", get_DeclaringMethod, null),
			new LuaField("ReflectedType", get_ReflectedType, null),
			new LuaField("UnderlyingSystemType", get_UnderlyingSystemType, null),
			new LuaField("IsArray", get_IsArray, null),
			new LuaField("IsByRef", get_IsByRef, null),
			new LuaField("IsPointer", get_IsPointer, null),
			new LuaField("IsConstructedGenericType", get_IsConstructedGenericType, null),
			new LuaField("IsGenericParameter", get_IsGenericParameter, null),
			new LuaField("IsGenericType", get_IsGenericType, null),
			new LuaField("IsGenericTypeDefinition", get_IsGenericTypeDefinition, null),
			new LuaField("HasElementType", get_HasElementType, null),
			new LuaField("GenericTypeArguments", get_GenericTypeArguments, null),
			new LuaField("GenericParameterPosition", get_GenericParameterPosition, null),
			new LuaField("GenericParameterAttributes", get_GenericParameterAttributes, null),
			new LuaField("Attributes", get_Attributes, null),
			new LuaField("IsAbstract", get_IsAbstract, null),
			new LuaField("IsImport", get_IsImport, null),
			new LuaField("IsSealed", get_IsSealed, null),
			new LuaField("IsSpecialName", get_IsSpecialName, null),
			new LuaField("IsClass", get_IsClass, null),
			new LuaField("IsNestedAssembly", get_IsNestedAssembly, null),
			new LuaField("IsNestedFamANDAssem", get_IsNestedFamANDAssem, null),
			new LuaField("IsNestedFamily", get_IsNestedFamily, null),
			new LuaField("IsNestedFamORAssem", get_IsNestedFamORAssem, null),
			new LuaField("IsNestedPrivate", get_IsNestedPrivate, null),
			new LuaField("IsNestedPublic", get_IsNestedPublic, null),
			new LuaField("IsNotPublic", get_IsNotPublic, null),
			new LuaField("IsPublic", get_IsPublic, null),
			new LuaField("IsAutoLayout", get_IsAutoLayout, null),
			new LuaField("IsExplicitLayout", get_IsExplicitLayout, null),
			new LuaField("IsLayoutSequential", get_IsLayoutSequential, null),
			new LuaField("IsAnsiClass", get_IsAnsiClass, null),
			new LuaField("IsAutoClass", get_IsAutoClass, null),
			new LuaField("IsUnicodeClass", get_IsUnicodeClass, null),
			new LuaField("IsCOMObject", get_IsCOMObject, null),
			new LuaField("IsContextful", get_IsContextful, null),
			new LuaField("IsEnum", get_IsEnum, null),
			new LuaField("IsMarshalByRef", get_IsMarshalByRef, null),
			new LuaField("IsPrimitive", get_IsPrimitive, null),
			new LuaField("IsValueType", get_IsValueType, null),
			new LuaField("IsSecurityCritical", get_IsSecurityCritical, null),
			new LuaField("IsSecuritySafeCritical", get_IsSecuritySafeCritical, null),
			new LuaField("IsSecurityTransparent", get_IsSecurityTransparent, null),
			new LuaField("StructLayoutAttribute", get_StructLayoutAttribute, null),
			new LuaField("TypeInitializer", get_TypeInitializer, null),
			new LuaField("TypeHandle", get_TypeHandle, null),
			new LuaField("GUID", get_GUID, null),
			new LuaField("BaseType", get_BaseType, null),
			new LuaField("DefaultBinder", get_DefaultBinder, null),
			new LuaField("IsInterface", get_IsInterface, null),
		};

		// Registers the library as System.Type for typeof(System.Type). The final argument is
		// MemberInfo, which is the base class of System.Type in .NET.
		LuaScriptMgr.RegisterLib(L, "System.Type", typeof(System.Type), regs, fields, typeof(System.Reflection.MemberInfo));
	}

	/// <summary>
	/// Lua-side New. System.Type is abstract and has no public constructor to call, so this raises
	/// a Lua error, pushes nothing and returns 0. The MonoPInvokeCallback attribute repeated on
	/// every callback marks the method as invoked from native Lua code; Mono ahead-of-time
	/// compilation needs this to emit a native entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_Type(IntPtr L)
	{
		LuaDLL.luaL_error(L, "System.Type class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType and reads no argument. Called with colon syntax on some Type
	/// instance, it still yields typeof(System.Type), not that instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// A Lua C function returns how many values it left on the stack. Returning 1 hands Lua
		// exactly the pushed Type.
		return 1;
	}

	/// <summary>
	/// Static getter. It reads no stack slot, so whatever value sits in slot 1 has no effect on the
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Delimiter(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.Delimiter);
		return 1;
	}

	/// <summary>
	/// EmptyTypes is a Type[] and goes through PushArray. The typed-array results below do the
	/// same, except GetEnumValues, which returns a System.Array and uses PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EmptyTypes(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, System.Type.EmptyTypes);
		return 1;
	}

	/// <summary>
	/// Missing is declared as object, so it goes through PushVarObject. The file uses that push for
	/// object-typed values, as with InvokeMember results and the criteria value handed to Lua
	/// filter functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Missing(IntPtr L)
	{
		LuaScriptMgr.PushVarObject(L, System.Type.Missing);
		return 1;
	}

	/// <summary>
	/// FilterAttribute, FilterName and FilterNameIgnoreCase are static MemberFilter delegates. Lua
	/// can push one and pass it straight back into FindMembers, whose filter slot takes any
	/// non-function value through GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FilterAttribute(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.FilterAttribute);
		return 1;
	}

	/// <summary>
	/// Same static-delegate getter as FilterAttribute. With FindMembers it pairs with a string
	/// criteria naming the members to keep.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FilterName(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.FilterName);
		return 1;
	}

	/// <summary>
	/// Case-insensitive counterpart of FilterName, pushed the same way without reading the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FilterNameIgnoreCase(IntPtr L)
	{
		LuaScriptMgr.Push(L, System.Type.FilterNameIgnoreCase);
		return 1;
	}

	/// <summary>
	/// Instance getter that serves as the template for every non-static property getter below. It
	/// fetches slot 1, casts it to Type, raises a Lua error when no Type is there, and otherwise
	/// pushes the property value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSerializable(IntPtr L)
	{
		// Slot 1 holds the object the property was read from, which is the receiver of the Lua
		// field access.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast lets null through unchanged. It throws InvalidCastException if slot 1 yields
		// some other .NET object, so the null test below only covers values that arrive as null.
		System.Type obj = (System.Type)o;

		// Null means slot 1 produced no Type object. The Lua type of that slot then chooses
		// between two error messages.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1 is reported as a lookup of an unknown member name,
			// because it is not a wrapped Type at all.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSerializable");
			}
			else
			{
				// Any other kind of value, nil included, gets the nil-index wording that plain Lua
				// uses.
				LuaDLL.luaL_error(L, "attempt to index IsSerializable on a nil value");
			}
		}

		// The bool is read from the Type at call time and is not cached, so each Lua access calls
		// IsSerializable again.
		LuaScriptMgr.Push(L, obj.IsSerializable);
		return 1;
	}

	/// <summary>
	/// Follows the IsSerializable template. The value is true for an open generic such as
	/// List&lt;&gt; or a type built over one, and false for List&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ContainsGenericParameters(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ContainsGenericParameters");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ContainsGenericParameters on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ContainsGenericParameters);
		return 1;
	}

	/// <summary>
	/// Template getter. True when code outside the type's assembly can reach the type; for a nested
	/// type this takes the whole declaring chain into account.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsVisible);
		return 1;
	}

	/// <summary>
	/// Template getter. The MemberTypes enum value goes through Push like the bools, and is
	/// TypeInfo for a top-level type or NestedType for a nested one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MemberType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MemberType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MemberType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MemberType);
		return 1;
	}

	/// <summary>
	/// Template getter returning a string that can be null, for example for a type declared in the
	/// global namespace. Push receives that null as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Namespace(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Namespace");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Namespace on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Namespace);
		return 1;
	}

	/// <summary>
	/// Template getter. The string includes the assembly name, so it is the form the string
	/// overloads of GetType below can resolve outside the calling assembly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AssemblyQualifiedName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AssemblyQualifiedName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AssemblyQualifiedName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AssemblyQualifiedName);
		return 1;
	}

	/// <summary>
	/// Template getter. FullName is null for a generic type parameter such as the T of
	/// List&lt;T&gt;, and the null goes to Push unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FullName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FullName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FullName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FullName);
		return 1;
	}

	/// <summary>
	/// Template getter that uses PushObject, because Assembly is a reflection object rather than a
	/// Type, string, bool or enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Assembly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Assembly");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Assembly on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Assembly);
		return 1;
	}

	/// <summary>
	/// Same PushObject path as the Assembly getter, here for the Module that defines the type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Module(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Module");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Module on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Module);
		return 1;
	}

	/// <summary>
	/// Template getter. When it is true, the DeclaringType getter below returns the enclosing type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNested(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNested");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNested on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNested);
		return 1;
	}

	/// <summary>
	/// Template getter. Type results like this one go through Push, not PushObject, and the value
	/// is null for a type that is not nested.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeclaringType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DeclaringType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DeclaringType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DeclaringType);
		return 1;
	}

	/// <summary>
	/// Template getter. The MethodBase result uses PushObject, like the other reflection objects
	/// that are not Types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeclaringMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DeclaringMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DeclaringMethod on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.DeclaringMethod);
		return 1;
	}

	/// <summary>
	/// Template getter that pushes a Type through Push, in the same way as DeclaringType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReflectedType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReflectedType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReflectedType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ReflectedType);
		return 1;
	}

	/// <summary>
	/// Template getter. For ordinary runtime types this is the same Type that sits in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnderlyingSystemType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnderlyingSystemType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnderlyingSystemType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UnderlyingSystemType);
		return 1;
	}

	/// <summary>
	/// Template getter. When it is true, GetArrayRank and GetElementType below give the rank and
	/// element type of the array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsArray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsArray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsArray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsArray);
		return 1;
	}

	/// <summary>
	/// Template getter. A type produced by MakeByRefType below reports true here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsByRef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsByRef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsByRef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsByRef);
		return 1;
	}

	/// <summary>
	/// Template getter. A type produced by MakePointerType below reports true here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointer);
		return 1;
	}

	/// <summary>
	/// Template getter. True for List&lt;int&gt; but false for the definition List&lt;&gt;, the
	/// reverse of IsGenericTypeDefinition for those two types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsConstructedGenericType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsConstructedGenericType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsConstructedGenericType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsConstructedGenericType);
		return 1;
	}

	/// <summary>
	/// Template getter. True for the T in List&lt;T&gt;, which is the case where
	/// GenericParameterPosition and GenericParameterAttributes below apply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericParameter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericParameter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericParameter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericParameter);
		return 1;
	}

	/// <summary>
	/// Template getter. True for both List&lt;&gt; and List&lt;int&gt;, so it does not separate
	/// definitions from constructed types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericType);
		return 1;
	}

	/// <summary>
	/// Template getter. True only for an open definition such as List&lt;&gt;, which is the form
	/// MakeGenericType below is called on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGenericTypeDefinition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGenericTypeDefinition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGenericTypeDefinition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGenericTypeDefinition);
		return 1;
	}

	/// <summary>
	/// Template getter. True for array, pointer and by-ref types, the three kinds whose element
	/// type GetElementType returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasElementType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasElementType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasElementType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasElementType);
		return 1;
	}

	/// <summary>
	/// Template getter that pushes a Type[] through PushArray. For List&lt;int&gt; it holds one
	/// entry, int, and it is empty for a definition such as List&lt;&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GenericTypeArguments(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GenericTypeArguments");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GenericTypeArguments on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.GenericTypeArguments);
		return 1;
	}

	/// <summary>
	/// Template getter pushing an int. For TValue in Dictionary&lt;TKey, TValue&gt; the value is 1,
	/// and for TKey it is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GenericParameterPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GenericParameterPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GenericParameterPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GenericParameterPosition);
		return 1;
	}

	/// <summary>
	/// Template getter pushing a GenericParameterAttributes flags value through Push, the same call
	/// used for the other enum results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GenericParameterAttributes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GenericParameterAttributes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GenericParameterAttributes on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GenericParameterAttributes);
		return 1;
	}

	/// <summary>
	/// Template getter. Several of the bool getters below, such as IsSealed, IsAutoLayout and
	/// IsPublic, each test a part of this TypeAttributes value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Attributes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Attributes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Attributes on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Attributes);
		return 1;
	}

	/// <summary>
	/// Template getter. Interfaces report true, and a static class reports true both here and in
	/// IsSealed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAbstract(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAbstract");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAbstract on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAbstract);
		return 1;
	}

	/// <summary>
	/// Template getter reading one TypeAttributes-based flag. The error text names IsImport so that
	/// a script failure points at this property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsImport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsImport");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsImport on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsImport);
		return 1;
	}

	/// <summary>
	/// Template getter. Value types and static classes report true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSealed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSealed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSealed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSealed);
		return 1;
	}

	/// <summary>
	/// Template getter for the special-name flag, with error messages that name IsSpecialName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSpecialName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSpecialName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSpecialName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSpecialName);
		return 1;
	}

	/// <summary>
	/// Template getter. False for interfaces and value types, true for classes, delegates included.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsClass);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared internal; every IsNested visibility getter
	/// reports false for a top-level type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedAssembly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedAssembly");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedAssembly on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedAssembly);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared private protected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamANDAssem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamANDAssem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamANDAssem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamANDAssem);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared protected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamily(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamily");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamily on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamily);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared protected internal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedFamORAssem(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedFamORAssem");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedFamORAssem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedFamORAssem);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared private.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedPrivate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedPrivate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedPrivate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedPrivate);
		return 1;
	}

	/// <summary>
	/// Template getter. True for a nested type declared public.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNestedPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNestedPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNestedPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNestedPublic);
		return 1;
	}

	/// <summary>
	/// Template getter. It applies to top-level types only, so a nested type reports false here and
	/// in IsPublic, and its visibility shows in the IsNested getters instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNotPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNotPublic);
		return 1;
	}

	/// <summary>
	/// Template getter. True only for a top-level public type; a public nested type reports false
	/// here and true in IsNestedPublic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPublic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPublic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPublic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPublic);
		return 1;
	}

	/// <summary>
	/// Template getter. Exactly one of IsAutoLayout, IsExplicitLayout and IsLayoutSequential is
	/// true for a given type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAutoLayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAutoLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAutoLayout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAutoLayout);
		return 1;
	}

	/// <summary>
	/// Template getter. Second of the three layout getters; true when field offsets are set
	/// explicitly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsExplicitLayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsExplicitLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsExplicitLayout on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsExplicitLayout);
		return 1;
	}

	/// <summary>
	/// Template getter. Third of the three layout getters; C# structs default to sequential layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLayoutSequential(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLayoutSequential");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLayoutSequential on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsLayoutSequential);
		return 1;
	}

	/// <summary>
	/// Template getter. Exactly one of IsAnsiClass, IsAutoClass and IsUnicodeClass is true for a
	/// given type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAnsiClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAnsiClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAnsiClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAnsiClass);
		return 1;
	}

	/// <summary>
	/// Template getter. Second of the three string-format getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAutoClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAutoClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAutoClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAutoClass);
		return 1;
	}

	/// <summary>
	/// Template getter. Third of the three string-format getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsUnicodeClass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsUnicodeClass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsUnicodeClass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsUnicodeClass);
		return 1;
	}

	/// <summary>
	/// Template getter pushing the COM-object flag, with the usual slot-1 error handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCOMObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsCOMObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsCOMObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsCOMObject);
		return 1;
	}

	/// <summary>
	/// Template getter pushing the context-bound flag, with the usual slot-1 error handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsContextful(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsContextful");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsContextful on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsContextful);
		return 1;
	}

	/// <summary>
	/// Template getter. When it is true, GetEnumName, GetEnumNames, GetEnumValues, IsEnumDefined
	/// and GetEnumUnderlyingType below can be used on the type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsEnum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsEnum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsEnum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsEnum);
		return 1;
	}

	/// <summary>
	/// Template getter. The flag is true for types derived from MarshalByRefObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMarshalByRef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsMarshalByRef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsMarshalByRef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsMarshalByRef);
		return 1;
	}

	/// <summary>
	/// Template getter. True for int or bool, but false for string and decimal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPrimitive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPrimitive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPrimitive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPrimitive);
		return 1;
	}

	/// <summary>
	/// Template getter. True for structs and enums, including the Guid and RuntimeTypeHandle values
	/// this file moves through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsValueType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsValueType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsValueType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsValueType);
		return 1;
	}

	/// <summary>
	/// Template getter for the security-critical flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecurityCritical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecurityCritical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecurityCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecurityCritical);
		return 1;
	}

	/// <summary>
	/// Template getter for the safe-critical flag, the second of three security getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecuritySafeCritical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecuritySafeCritical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecuritySafeCritical on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecuritySafeCritical);
		return 1;
	}

	/// <summary>
	/// Template getter for the transparent flag, the third of three security getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSecurityTransparent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSecurityTransparent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSecurityTransparent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSecurityTransparent);
		return 1;
	}

	/// <summary>
	/// Template getter using PushObject for the attribute object. The value can be null, and the
	/// null goes to PushObject unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StructLayoutAttribute(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StructLayoutAttribute");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StructLayoutAttribute on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.StructLayoutAttribute);
		return 1;
	}

	/// <summary>
	/// Template getter. The static constructor's ConstructorInfo goes out through PushObject, and
	/// it is null when the type has no static constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TypeInitializer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TypeInitializer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TypeInitializer on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.TypeInitializer);
		return 1;
	}

	/// <summary>
	/// Template getter. RuntimeTypeHandle is a struct and goes through PushValue; GetTypeFromHandle
	/// below turns the same handle back into a Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TypeHandle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TypeHandle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TypeHandle on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.TypeHandle);
		return 1;
	}

	/// <summary>
	/// Template getter. Guid is also a struct and goes through PushValue, and a Guid is the kind of
	/// value GetTypeFromCLSID below reads from slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GUID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GUID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GUID on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.GUID);
		return 1;
	}

	/// <summary>
	/// Template getter pushing a Type. The value is null for System.Object and for interfaces.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BaseType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BaseType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BaseType);
		return 1;
	}

	/// <summary>
	/// Static getter that reads no stack slot. The Binder it pushes can fill the Binder slot that
	/// GetConstructor, GetMethod, GetProperty and InvokeMember read with GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultBinder(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, System.Type.DefaultBinder);
		return 1;
	}

	/// <summary>
	/// Template getter, the last property in the fields table, with the same slot-1 error handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInterface(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Type obj = (System.Type)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsInterface");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsInterface on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsInterface);
		return 1;
	}

	/// <summary>
	/// Fixed-arity methods all share one form: a count passed to CheckArgsCount, the Type taken as
	/// self from slot 1 with GetNetObjectSelf, then the remaining slots and the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEnumDefined(IntPtr L)
	{
		// The count of 2 covers the Type in slot 1 plus the value to look up in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		// Slot 2 is read with GetVarObject, and the object that comes back is passed to
		// IsEnumDefined without further conversion.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.IsEnumDefined(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns the member name for an enum value. .NET gives null when no member has that value,
	/// and Push receives that null as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		string o = obj.GetEnumName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Only self is counted. The string[] of member names goes through PushArray, in the same order
	/// that GetEnumValues below returns the values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		string[] o = obj.GetEnumNames();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Three slots: self, the filter and the criteria. Slot 2 can hold an existing .NET TypeFilter
	/// or a Lua function, which this callback wraps in a new TypeFilter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindInterfaces(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Reflection.TypeFilter arg0 = null;
		// The Lua type of slot 2 decides how the filter is obtained.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			// Any non-function value, such as a delegate pushed earlier from C#, is converted by
			// GetNetObject and cast to TypeFilter.
			arg0 = (System.Reflection.TypeFilter)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.TypeFilter));
		}
		else
		{
			// The wrapper captures func and the main state mainL from LuaScriptMgr.Instance. Its
			// pushes and calls go to mainL, not to L.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0, param1) =>
			{
				// BeginPCall returns a stack height, and PCall and EndPCall both take it as their
				// base.
				int top = func.BeginPCall();
				// The candidate interface goes through Push and the criteria through
				// PushVarObject, so the Lua function sees them as its first and second parameters.
				LuaScriptMgr.Push(mainL, param0);
				LuaScriptMgr.PushVarObject(mainL, param1);
				// Success needs PCall to report true and the stack to stand above top + 1. With
				// top = 4, for example, the stack must reach at least 6, otherwise the filter
				// answers false.
				bool ok = func.PCall(top, 2) && LuaDLL.lua_gettop(mainL) > top + 1;
				// lua_toboolean follows Lua truthiness. nil and false reject the interface; any
				// other result, including the number 0, accepts it.
				bool ret = ok ? LuaDLL.lua_toboolean(mainL, -1) : default(bool);
				// EndPCall gets the same top whether the call succeeded or not, before the answer
				// goes back to FindInterfaces.
				func.EndPCall(top);
				return ret;
			};
		}

		// The criteria from slot 3 is handed unchanged to every filter call as its second
		// argument.
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		// FindInterfaces runs the filter once for each interface the type implements, and the
		// Type[] of accepted ones goes out through PushArray.
		System.Type[] o = obj.FindInterfaces(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Five slots: self, MemberTypes, BindingFlags, filter and criteria. It uses the same
	/// function-or-delegate split as FindInterfaces, but for a MemberFilter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindMembers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		// Slots 2 and 3 are converted by GetNetObject and then unboxed. The unboxing throws
		// InvalidCastException unless the boxed value is that enum or its underlying int, and
		// throws NullReferenceException for null.
		System.Reflection.MemberTypes arg0 = (System.Reflection.MemberTypes)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.MemberTypes));
		System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
		System.Reflection.MemberFilter arg2 = null;
		// A Lua function in slot 4 gets wrapped. Anything else is taken as a MemberFilter object,
		// such as one of the Filter getters above.
		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (System.Reflection.MemberFilter)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.MemberFilter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg2 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				// Unlike FindInterfaces, the candidate here is a MemberInfo and is pushed with
				// PushObject. The criteria still goes through PushVarObject.
				LuaScriptMgr.PushObject(mainL, param0);
				LuaScriptMgr.PushVarObject(mainL, param1);
				// Same success rule as the interface filter: PCall must succeed and the stack must
				// stand above top + 1, otherwise the member is rejected.
				bool ok = func.PCall(top, 2) && LuaDLL.lua_gettop(mainL) > top + 1;
				bool ret = ok ? LuaDLL.lua_toboolean(mainL, -1) : default(bool);
				func.EndPCall(top);
				return ret;
			};
		}

		// Slot 5 is the criteria, passed unchanged to each filter call. For FilterName that would
		// be a member name string.
		object arg3 = LuaScriptMgr.GetVarObject(L, 5);
		// Only members that pass both the MemberTypes and BindingFlags tests reach the filter, and
		// those it accepts are returned as a MemberInfo[].
		System.Reflection.MemberInfo[] o = obj.FindMembers(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// GetTypeObject supplies the Type from slot 2. IsSubclassOf is strict: a type is not its own
	/// subclass, and implementing an interface does not count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSubclassOf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		bool o = obj.IsSubclassOf(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The direction is the reverse of IsSubclassOf: obj:IsAssignableFrom(t) asks whether a value
	/// of type t fits in obj. For example, object:IsAssignableFrom(string) is true, and so is any
	/// type compared with itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAssignableFrom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		bool o = obj.IsAssignableFrom(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Branches are tested from top to bottom on the Lua argument count, and the first whose count
	/// and CheckTypes test both pass is used. Every string overload is static, so slot 1 is the
	/// name, not self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A Type in slot 1 is tested first and selects the instance GetType. For typeof(int) it
		// returns the runtime class of that Type object, not int.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type)))
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Type o = obj.GetType();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			// A string in slot 1 is a type name for the static Type.GetType. An unresolved name
			// yields null, which is handed to Push.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Type o = System.Type.GetType(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			// The two-argument form has no CheckTypes guard. Slot 1 is read as the name and slot 2
			// through GetBoolean as throwOnError.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			System.Type o = System.Type.GetType(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(bool), typeof(bool)))
		{
			// CheckTypes has already required booleans in slots 2 and 3, and lua_toboolean reads
			// them as throwOnError and ignoreCase.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			bool arg2 = LuaDLL.lua_toboolean(L, 3);
			System.Type o = System.Type.GetType(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>), typeof(System.Func<System.Reflection.Assembly, string, bool, System.Type>)))
		{
			// Second three-argument form, taking an assembly resolver and a type resolver, each
			// either a Lua function or a .NET Func. Three arguments that match neither this test
			// nor the boolean one fall past the count-4 and count-5 tests to the error.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					// The assembly resolver's Lua function gets the AssemblyName through
					// PushObject and must leave an Assembly as its last result.
					LuaScriptMgr.PushObject(mainL, param0);
					bool ok = func.PCall(top, 1) && LuaDLL.lua_gettop(mainL) > top + 1;
					// A failed call or missing result yields null. A result that is not an
					// Assembly makes this cast throw InvalidCastException.
					System.Reflection.Assembly ret = ok ? (System.Reflection.Assembly)LuaScriptMgr.GetNetObject(mainL, -1, typeof(System.Reflection.Assembly)) : default(System.Reflection.Assembly);
					func.EndPCall(top);
					return ret;
				};
			}

			System.Func<System.Reflection.Assembly, string, bool, System.Type> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Func<System.Reflection.Assembly, string, bool, System.Type>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Func<System.Reflection.Assembly, string, bool, System.Type>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				// The type resolver gets the Assembly, the type name and the ignoreCase flag,
				// pushed in that order. Its last result is read as a Type through GetTypeObject,
				// and a failed call yields null.
				arg2 = (param0, param1, param2) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(mainL, param0);
					LuaScriptMgr.Push(mainL, param1);
					LuaScriptMgr.Push(mainL, param2);
					bool ok = func.PCall(top, 3) && LuaDLL.lua_gettop(mainL) > top + 1;
					System.Type ret = ok ? LuaScriptMgr.GetTypeObject(mainL, -1) : default(System.Type);
					func.EndPCall(top);
					return ret;
				};
			}

			// Type.GetType calls the assembly resolver first, then calls the type resolver with
			// the Assembly it returned.
			System.Type o = System.Type.GetType(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four arguments take the same two resolvers plus throwOnError from slot 4. There is
			// no CheckTypes guard, so every four-argument call comes here.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(mainL, param0);
					bool ok = func.PCall(top, 1) && LuaDLL.lua_gettop(mainL) > top + 1;
					System.Reflection.Assembly ret = ok ? (System.Reflection.Assembly)LuaScriptMgr.GetNetObject(mainL, -1, typeof(System.Reflection.Assembly)) : default(System.Reflection.Assembly);
					func.EndPCall(top);
					return ret;
				};
			}

			System.Func<System.Reflection.Assembly, string, bool, System.Type> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Func<System.Reflection.Assembly, string, bool, System.Type>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Func<System.Reflection.Assembly, string, bool, System.Type>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg2 = (param0, param1, param2) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(mainL, param0);
					LuaScriptMgr.Push(mainL, param1);
					LuaScriptMgr.Push(mainL, param2);
					bool ok = func.PCall(top, 3) && LuaDLL.lua_gettop(mainL) > top + 1;
					System.Type ret = ok ? LuaScriptMgr.GetTypeObject(mainL, -1) : default(System.Type);
					func.EndPCall(top);
					return ret;
				};
			}

			// Slot 4 is throwOnError, read through GetBoolean like the two-argument form.
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			System.Type o = System.Type.GetType(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five arguments add ignoreCase in slot 5 after throwOnError in slot 4, with the
			// resolvers built exactly as in the four-argument branch.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Func<System.Reflection.AssemblyName, System.Reflection.Assembly>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(mainL, param0);
					bool ok = func.PCall(top, 1) && LuaDLL.lua_gettop(mainL) > top + 1;
					System.Reflection.Assembly ret = ok ? (System.Reflection.Assembly)LuaScriptMgr.GetNetObject(mainL, -1, typeof(System.Reflection.Assembly)) : default(System.Reflection.Assembly);
					func.EndPCall(top);
					return ret;
				};
			}

			System.Func<System.Reflection.Assembly, string, bool, System.Type> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Func<System.Reflection.Assembly, string, bool, System.Type>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Func<System.Reflection.Assembly, string, bool, System.Type>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg2 = (param0, param1, param2) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(mainL, param0);
					LuaScriptMgr.Push(mainL, param1);
					LuaScriptMgr.Push(mainL, param2);
					bool ok = func.PCall(top, 3) && LuaDLL.lua_gettop(mainL) > top + 1;
					System.Type ret = ok ? LuaScriptMgr.GetTypeObject(mainL, -1) : default(System.Type);
					func.EndPCall(top);
					return ret;
				};
			}

			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			// ignoreCase, the last of the five positional arguments.
			bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
			System.Type o = System.Type.GetType(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached for no arguments, six or more, a single argument that is neither a Type nor
			// a string, or three arguments that match neither three-argument pattern.
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetType");
		}

		return 0;
	}

	/// <summary>
	/// Gives the element type for arrays, pointers and by-ref types, and null otherwise. Either
	/// result goes through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type o = obj.GetElementType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int, for example 2 for int[,] and 1 for int[]. .NET throws ArgumentException when
	/// the type is not an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArrayRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		int o = obj.GetArrayRank();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// For List&lt;int&gt; this returns List&lt;&gt;. .NET throws InvalidOperationException for a
	/// type that is not generic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericTypeDefinition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type o = obj.GetGenericTypeDefinition();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Unlike the GenericTypeArguments getter, this also returns the parameters of a definition:
	/// List&lt;&gt; yields one entry, T.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericArguments(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type[] o = obj.GetGenericArguments();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Meant for a generic parameter such as T. The constraint types come back as a Type[] through
	/// PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericParameterConstraints(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type[] o = obj.GetGenericParameterConstraints();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// The overloads are told apart by count alone: 2 (parameter types), 5 (flags, binder, types,
	/// modifiers) and 6 (flags, binder, calling convention, types, modifiers). Three or four
	/// arguments raise the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConstructor(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			// GetArrayObject turns slot 2 into the Type[] of parameter types, and an empty array
			// selects the parameterless constructor.
			System.Type[] arg0 = LuaScriptMgr.GetArrayObject<System.Type>(L, 2);
			System.Reflection.ConstructorInfo o = obj.GetConstructor(arg0);
			// The ConstructorInfo goes out through PushObject, and it is null when no public
			// constructor matches.
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// In the five-argument form, slots 2 to 5 hold BindingFlags, Binder, parameter types
			// and ParameterModifier[], in that order.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg1 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.Binder));
			System.Type[] arg2 = LuaScriptMgr.GetArrayObject<System.Type>(L, 4);
			System.Reflection.ParameterModifier[] arg3 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 5);
			System.Reflection.ConstructorInfo o = obj.GetConstructor(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 6)
		{
			// The six-argument form puts CallingConventions in slot 4, which moves the types and
			// modifiers to slots 5 and 6.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg1 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.Binder));
			System.Reflection.CallingConventions arg2 = (System.Reflection.CallingConventions)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.CallingConventions));
			System.Type[] arg3 = LuaScriptMgr.GetArrayObject<System.Type>(L, 5);
			System.Reflection.ParameterModifier[] arg4 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 6);
			System.Reflection.ConstructorInfo o = obj.GetConstructor(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetConstructor");
		}

		return 0;
	}

	/// <summary>
	/// One argument lists the public constructors. Two arguments take BindingFlags from slot 2, for
	/// example NonPublic with Instance to include the non-public ones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConstructors(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.ConstructorInfo[] o = obj.GetConstructors();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.ConstructorInfo[] o = obj.GetConstructors(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetConstructors");
		}

		return 0;
	}

	/// <summary>
	/// Event name in slot 2, with optional BindingFlags in slot 3. The EventInfo is pushed with
	/// PushObject and is null when no event matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEvent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.EventInfo o = obj.GetEvent(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.EventInfo o = obj.GetEvent(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetEvent");
		}

		return 0;
	}

	/// <summary>
	/// One argument uses the default public lookup; a second supplies BindingFlags. The EventInfo[]
	/// goes out through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEvents(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.EventInfo[] o = obj.GetEvents();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.EventInfo[] o = obj.GetEvents(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetEvents");
		}

		return 0;
	}

	/// <summary>
	/// Field name in slot 2, with optional BindingFlags in slot 3 replacing the default public
	/// lookup. The result is null when nothing matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetField(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.FieldInfo o = obj.GetField(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.FieldInfo o = obj.GetField(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetField");
		}

		return 0;
	}

	/// <summary>
	/// Same one-or-two-argument split as GetEvents, returning a FieldInfo[] through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFields(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.FieldInfo[] o = obj.GetFields();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.FieldInfo[] o = obj.GetFields(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetFields");
		}

		return 0;
	}

	/// <summary>
	/// The result is always an array, because one name can match several members, such as method
	/// overloads. Count 4 adds a MemberTypes filter in slot 3 and moves BindingFlags to slot 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMember(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.MemberInfo[] o = obj.GetMember(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.MemberInfo[] o = obj.GetMember(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.MemberTypes arg1 = (System.Reflection.MemberTypes)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.MemberTypes));
			System.Reflection.BindingFlags arg2 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.BindingFlags));
			System.Reflection.MemberInfo[] o = obj.GetMember(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetMember");
		}

		return 0;
	}

	/// <summary>
	/// Same one-or-two-argument split as GetFields, returning every kind of member together as a
	/// MemberInfo[].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMembers(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.MemberInfo[] o = obj.GetMembers();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.MemberInfo[] o = obj.GetMembers(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetMembers");
		}

		return 0;
	}

	/// <summary>
	/// Handled counts are 2, 3, 4, 6 and 7. Five arguments, or three that match neither checked
	/// form, raise the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMethod(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// By name alone. .NET throws AmbiguousMatchException when the name has several
			// overloads; the typed forms below choose between them.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(string), typeof(System.Reflection.BindingFlags)))
		{
			// BindingFlags is tested before Type[], so a slot 3 value that passes the BindingFlags
			// test never reaches the parameter-type form. CheckTypes starts at slot 1, so self is
			// checked as well.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// CheckTypes has already confirmed the type, so slot 3 is read with GetLuaObject and
			// unboxed directly, unlike the GetNetObject reads in the longer forms.
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetLuaObject(L, 3);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(string), typeof(System.Type[])))
		{
			// Parameter-type form: the Type[] in slot 3 selects the overload whose parameter list
			// matches it.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type[] arg1 = LuaScriptMgr.GetArrayObject<System.Type>(L, 3);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four arguments take name, parameter types and ParameterModifier[], with no type
			// check on any slot.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type[] arg1 = LuaScriptMgr.GetArrayObject<System.Type>(L, 3);
			System.Reflection.ParameterModifier[] arg2 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 4);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 6)
		{
			// Six arguments: name, BindingFlags, Binder, parameter types and modifiers in slots 2
			// to 6.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			System.Type[] arg3 = LuaScriptMgr.GetArrayObject<System.Type>(L, 5);
			System.Reflection.ParameterModifier[] arg4 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 6);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 7)
		{
			// Seven arguments insert CallingConventions at slot 5, which moves the types and
			// modifiers to slots 6 and 7.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			System.Reflection.CallingConventions arg3 = (System.Reflection.CallingConventions)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Reflection.CallingConventions));
			System.Type[] arg4 = LuaScriptMgr.GetArrayObject<System.Type>(L, 6);
			System.Reflection.ParameterModifier[] arg5 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 7);
			System.Reflection.MethodInfo o = obj.GetMethod(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetMethod");
		}

		return 0;
	}

	/// <summary>
	/// One argument lists public methods, including inherited ones. A second argument supplies
	/// BindingFlags that replace that default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMethods(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.MethodInfo[] o = obj.GetMethods();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.MethodInfo[] o = obj.GetMethods(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetMethods");
		}

		return 0;
	}

	/// <summary>
	/// Nested type by name, with optional BindingFlags. The result is a Type, so it goes through
	/// Push, and it is null when nothing matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNestedType(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type o = obj.GetNestedType(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Type o = obj.GetNestedType(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetNestedType");
		}

		return 0;
	}

	/// <summary>
	/// Same one-or-two-argument split, returning the nested types as a Type[] through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNestedTypes(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Type[] o = obj.GetNestedTypes();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Type[] o = obj.GetNestedTypes(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetNestedTypes");
		}

		return 0;
	}

	/// <summary>
	/// Handled counts are 2, 3 (three checked variants), 4, 5 and 7. Six arguments, or three that
	/// match no variant, raise the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProperty(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// By name alone. .NET throws AmbiguousMatchException when several properties share the
			// name, such as overloaded indexers.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(string), typeof(System.Reflection.BindingFlags)))
		{
			// The three-argument variants are tried as BindingFlags, then a single Type (the
			// property's return type), then Type[] (the indexer's parameter types).
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// After CheckTypes has matched, slot 3 is unboxed directly to BindingFlags, as in
			// GetMethod.
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetLuaObject(L, 3);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(string), typeof(System.Type)))
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// A single Type in slot 3 is the property's return type. GetLuaObject plus a cast is
			// enough here because CheckTypes has already matched a Type.
			System.Type arg1 = (System.Type)LuaScriptMgr.GetLuaObject(L, 3);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(string), typeof(System.Type[])))
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// A Type[] in slot 3 gives indexer parameter types, and an empty array matches
			// properties that take no parameters.
			System.Type[] arg1 = LuaScriptMgr.GetArrayObject<System.Type>(L, 3);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// Four arguments take the return type from slot 3 through GetTypeObject and parameter
			// types from slot 4, with no CheckTypes guard.
			System.Type arg1 = LuaScriptMgr.GetTypeObject(L, 3);
			System.Type[] arg2 = LuaScriptMgr.GetArrayObject<System.Type>(L, 4);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type arg1 = LuaScriptMgr.GetTypeObject(L, 3);
			System.Type[] arg2 = LuaScriptMgr.GetArrayObject<System.Type>(L, 4);
			// Five arguments add a ParameterModifier[] in slot 5 to the four-argument form.
			System.Reflection.ParameterModifier[] arg3 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 5);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 7)
		{
			// Seven arguments: name, BindingFlags, Binder, return type, parameter types and
			// modifiers in slots 2 to 7.
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			System.Type arg3 = LuaScriptMgr.GetTypeObject(L, 5);
			System.Type[] arg4 = LuaScriptMgr.GetArrayObject<System.Type>(L, 6);
			System.Reflection.ParameterModifier[] arg5 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 7);
			System.Reflection.PropertyInfo o = obj.GetProperty(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetProperty");
		}

		return 0;
	}

	/// <summary>
	/// One argument lists the public properties; a second supplies BindingFlags. The PropertyInfo[]
	/// goes out through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProperties(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.PropertyInfo[] o = obj.GetProperties();
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Reflection.BindingFlags arg0 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.BindingFlags));
			System.Reflection.PropertyInfo[] o = obj.GetProperties(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetProperties");
		}

		return 0;
	}

	/// <summary>
	/// Returns the members named by the type's DefaultMemberAttribute, such as the property behind
	/// an indexer, or an empty MemberInfo[] when there are none.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefaultMembers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Reflection.MemberInfo[] o = obj.GetDefaultMembers();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Static. Takes any value in slot 1 and pushes the RuntimeTypeHandle of its runtime type
	/// through PushValue; the TypeHandle getter gives the handle starting from a Type instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeHandle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.RuntimeTypeHandle o = System.Type.GetTypeHandle(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Static. Slot 1 is read as object[], and the result holds one Type per element in the same
	/// order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object[] arg0 = LuaScriptMgr.GetArrayObject<object>(L, 1);
		System.Type[] o = System.Type.GetTypeArray(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Static. Slot 1 comes through GetTypeObject. The TypeCode pushed is, for example, Int32 for
	/// int, Object for most classes, and Empty for null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
		System.TypeCode o = System.Type.GetTypeCode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static. Handled counts are 1, 2 (two checked variants) and 3. Two arguments that are neither
	/// Guid plus bool nor Guid plus string raise the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeFromCLSID(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// One argument: slot 1 is converted with GetNetObject and unboxed to Guid. That throws
			// InvalidCastException for anything but a boxed Guid, and NullReferenceException for
			// null.
			System.Guid arg0 = (System.Guid)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Guid));
			System.Type o = System.Type.GetTypeFromCLSID(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Guid), typeof(bool)))
		{
			// The two-argument forms are told apart by slot 2. A bool is throwOnError and is
			// checked first; a string is a server name.
			System.Guid arg0 = (System.Guid)LuaScriptMgr.GetLuaObject(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			System.Type o = System.Type.GetTypeFromCLSID(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Guid), typeof(string)))
		{
			// Server-name form. After CheckTypes, the Guid is unboxed straight from GetLuaObject.
			System.Guid arg0 = (System.Guid)LuaScriptMgr.GetLuaObject(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type o = System.Type.GetTypeFromCLSID(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// Three arguments take the Guid, the server name and throwOnError, read without a type
			// check.
			System.Guid arg0 = (System.Guid)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Guid));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			System.Type o = System.Type.GetTypeFromCLSID(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetTypeFromCLSID");
		}

		return 0;
	}

	/// <summary>
	/// Static, with the same structure as GetTypeFromCLSID but keyed on a program ID string in slot
	/// 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeFromProgID(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Type o = System.Type.GetTypeFromProgID(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(bool)))
		{
			// A bool in slot 2 is throwOnError and is checked before the string form.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			System.Type o = System.Type.GetTypeFromProgID(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(string)))
		{
			// A string in slot 2 is the server name.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type o = System.Type.GetTypeFromProgID(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			// Three arguments take the program ID, the server and throwOnError.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			System.Type o = System.Type.GetTypeFromProgID(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetTypeFromProgID");
		}

		return 0;
	}

	/// <summary>
	/// Handled counts are 6, 7 and 9; eight arguments raise the error. Slot 2 is the member name, 3
	/// the BindingFlags, 4 the Binder, 5 the target and 6 the argument array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InvokeMember(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 6)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			// The target object is read with GetVarObject, so any Lua-side value can be the
			// instance the member is invoked on.
			object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			// The invoked member's arguments come from slot 6 as object[], in positional order.
			object[] arg4 = LuaScriptMgr.GetArrayObject<object>(L, 6);
			object o = obj.InvokeMember(arg0, arg1, arg2, arg3, arg4);
			// The result is object-typed and goes through PushVarObject; a void method yields
			// null.
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 7)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			object[] arg4 = LuaScriptMgr.GetArrayObject<object>(L, 6);
			// Seven arguments add a CultureInfo in slot 7, which the invoked member uses for
			// conversions.
			System.Globalization.CultureInfo arg5 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 7, typeof(System.Globalization.CultureInfo));
			object o = obj.InvokeMember(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else if (count == 9)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Reflection.BindingFlags arg1 = (System.Reflection.BindingFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Reflection.BindingFlags));
			System.Reflection.Binder arg2 = (System.Reflection.Binder)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Reflection.Binder));
			object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			object[] arg4 = LuaScriptMgr.GetArrayObject<object>(L, 6);
			// Nine arguments: ParameterModifier[] in slot 7, CultureInfo in slot 8, and in slot 9
			// the names that the arguments are matched to.
			System.Reflection.ParameterModifier[] arg5 = LuaScriptMgr.GetArrayObject<System.Reflection.ParameterModifier>(L, 7);
			System.Globalization.CultureInfo arg6 = (System.Globalization.CultureInfo)LuaScriptMgr.GetNetObject(L, 8, typeof(System.Globalization.CultureInfo));
			string[] arg7 = LuaScriptMgr.GetArrayObject<string>(L, 9);
			object o = obj.InvokeMember(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			LuaScriptMgr.PushVarObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.InvokeMember");
		}

		return 0;
	}

	/// <summary>
	/// Interface by name in slot 2, with optional ignoreCase in slot 3. The Type is pushed through
	/// Push and is null when none matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInterface(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type o = obj.GetInterface(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			System.Type o = obj.GetInterface(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.GetInterface");
		}

		return 0;
	}

	/// <summary>
	/// Every interface the type implements, including inherited ones, returned as a Type[].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInterfaces(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type[] o = obj.GetInterfaces();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 must be an interface the type implements, otherwise .NET throws ArgumentException.
	/// InterfaceMapping is a struct, so it goes out through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInterfaceMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		System.Reflection.InterfaceMapping o = obj.GetInterfaceMap(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is read with GetVarObject, and the result is false for null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInstanceOfType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.IsInstanceOfType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetTypeObject supplies the other Type from slot 2, and the bool goes back through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEquivalentTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
		bool o = obj.IsEquivalentTo(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// For an enum with no declared base type, the result is int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumUnderlyingType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type o = obj.GetEnumUnderlyingType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The values come back as a System.Array and go out through PushObject, not PushArray, unlike
	/// the string[] from GetEnumNames.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumValues(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Array o = obj.GetEnumValues();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// One argument makes a vector array type such as int[]. Two arguments take the rank from slot
	/// 2, and MakeArrayType(1) gives a rank-1 multidimensional type, which is not the same as
	/// int[].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeArrayType(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			System.Type o = obj.MakeArrayType();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			// The cast truncates the Lua number toward zero, so 2.9 gives rank 2.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Type o = obj.MakeArrayType(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.MakeArrayType");
		}

		return 0;
	}

	/// <summary>
	/// For int, the result is the by-ref type int&amp;, whose IsByRef getter reports true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeByRefType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type o = obj.MakeByRefType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is read as Type[], and its length must equal the definition's parameter count;
	/// Dictionary&lt;,&gt;, for example, needs two entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakeGenericType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type[] arg0 = LuaScriptMgr.GetArrayObject<System.Type>(L, 2);
		System.Type o = obj.MakeGenericType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// For int, the result is int*, whose IsPointer getter reports true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MakePointerType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		System.Type o = obj.MakePointerType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// For typeof(int) the pushed string is System.Int32.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Two two-argument forms are tried: Type with Type first, then Type with any object. A Type
	/// argument therefore always takes the first branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(System.Type)))
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			// GetLuaObject plus a cast is enough here because CheckTypes has already matched a
			// Type in slot 2.
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object)))
		{
			System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
			// Any other value is read with GetVarObject, and an object that is not a Type compares
			// false.
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached when the count is not 2, or when slot 1 fails the Type check.
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Type.Equals");
		}

		return 0;
	}

	/// <summary>
	/// The int hash goes back through Push; two Type objects that compare equal through Equals
	/// above give the same value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type obj = (System.Type)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Type");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static. Slot 1 is unboxed to RuntimeTypeHandle, the value that the TypeHandle getter and
	/// GetTypeHandle push, and the matching Type is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTypeFromHandle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.RuntimeTypeHandle arg0 = (System.RuntimeTypeHandle)LuaScriptMgr.GetNetObject(L, 1, typeof(System.RuntimeTypeHandle));
		System.Type o = System.Type.GetTypeFromHandle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static, with three arguments: the name, then throwIfNotFound and ignoreCase read through
	/// GetBoolean. The Type is loaded for inspection only, not for creating instances.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReflectionOnlyGetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.Type o = System.Type.ReflectionOnlyGetType(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
