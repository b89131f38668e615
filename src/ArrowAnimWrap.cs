/*
 * Exposes the ArrowAnim component to Lua: Register declares the type with its equality and string
 * operators and two fields as Lua properties. Each callback takes the target object from Lua stack
 * slot 1, converts between Lua numbers and the field type, and returns how many values it pushed.
 * Exceptions are turned into Lua errors rather than leaving the callback.
 */
using LuaInterface;
using System;

public class ArrowAnimWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call below attaches to this class only while it is open, so
		// they must come before EndClass.
		L.BeginClass(typeof(ArrowAnim), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", new LuaCSFunction(ArrowAnimWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("moveDetalY", new LuaCSFunction(ArrowAnimWrap.get_moveDetalY), new LuaCSFunction(ArrowAnimWrap.set_moveDetalY));
		L.RegVar("moveSpeed", new LuaCSFunction(ArrowAnimWrap.get_moveSpeed), new LuaCSFunction(ArrowAnimWrap.set_moveSpeed));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveDetalY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil self casts to null, so the field read below throws and the catch reports the
			// nil-index message.
			var arrowAnim = (ArrowAnim)obj;
			int buff = arrowAnim.moveDetalY;
			LuaDLL.lua_pushinteger(L, buff);
			// One value, the field, was pushed for Lua to receive.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index moveDetalY on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var arrowAnim = (ArrowAnim)obj;
			float buff = arrowAnim.moveSpeed;
			LuaDLL.lua_pushnumber(L, buff);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index moveSpeed on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Casting to UnityEngine.Object makes the == below use Unity's overloaded operator
			// rather than plain reference equality.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_moveDetalY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var arrowAnim = (ArrowAnim)obj;
			// The Lua number is truncated toward zero, so 2.7 stores 2 and -2.7 stores -2.
			int integer = (int)LuaDLL.luaL_checknumber(L, 2);
			arrowAnim.moveDetalY = integer;
			// Setters push nothing, so they report zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index moveDetalY on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_moveSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			var arrowAnim = (ArrowAnim)obj;
			// Lua numbers are doubles, so narrowing to float can lose precision.
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			arrowAnim.moveSpeed = num;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index moveSpeed on a nil value" : e.Message);
		}
		return result;
	}
}
