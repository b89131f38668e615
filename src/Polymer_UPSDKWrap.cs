/*
 * Exposes the `UPSDK` class to Lua through the ToLua binding layer. `Register` attaches a
 * constructor, a `__tostring` metamethod and twelve static callback fields to a Lua class table,
 * and names `PolyBaseApi` as its base type. Each field is served by a getter and a setter. A
 * getter pushes the stored delegate onto the Lua stack. A setter reads the assigned value and
 * turns a Lua function into a typed delegate through `DelegateTraits`, or casts an existing
 * delegate object through `CheckObject`. `Register` must run before any Lua script touches
 * `UPSDK`.
 */
using System;
using LuaInterface;
using Polymer;

public class Polymer_UPSDKWrap
{
	/// <summary>
	/// Every `RegFunction` and `RegVar` call must sit between `BeginClass` and `EndClass`, because
	/// those two calls open and close the class table the entries are added to.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UPSDK), typeof(PolyBaseApi), null);
		// Lua reaches this as `UPSDK.New()`, dispatched to `_CreatePolymer_UPSDK` below.
		L.RegFunction("New", _CreatePolymer_UPSDK);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Registered as variables, so Lua reads and assigns `UPSDK.Name` with plain field syntax
		// and each access is routed to the matching get_ or set_ function. The init callback takes
		// `(bool, string)`, and the other eleven take `(string, string)`.
		L.RegVar("UPSDKInitFinishedCallback", get_UPSDKInitFinishedCallback, set_UPSDKInitFinishedCallback);
		L.RegVar("UPRewardDidOpenCallback", get_UPRewardDidOpenCallback, set_UPRewardDidOpenCallback);
		L.RegVar("UPRewardDidClickCallback", get_UPRewardDidClickCallback, set_UPRewardDidClickCallback);
		L.RegVar("UPRewardDidCloseCallback", get_UPRewardDidCloseCallback, set_UPRewardDidCloseCallback);
		L.RegVar("UPRewardDidGivenCallback", get_UPRewardDidGivenCallback, set_UPRewardDidGivenCallback);
		L.RegVar("UPRewardDidAbandonCallback", get_UPRewardDidAbandonCallback, set_UPRewardDidAbandonCallback);
		L.RegVar("UPInterstitialDidShowCallback", get_UPInterstitialDidShowCallback, set_UPInterstitialDidShowCallback);
		L.RegVar("UPInterstitialDidCloseCallback", get_UPInterstitialDidCloseCallback, set_UPInterstitialDidCloseCallback);
		L.RegVar("UPInterstitialDidClickCallback", get_UPInterstitialDidClickCallback, set_UPInterstitialDidClickCallback);
		L.RegVar("UPBannerDidShowCallback", get_UPBannerDidShowCallback, set_UPBannerDidShowCallback);
		L.RegVar("UPBannerDidClickCallback", get_UPBannerDidClickCallback, set_UPBannerDidClickCallback);
		L.RegVar("UPBannerDidRemoveCallback", get_UPBannerDidRemoveCallback, set_UPBannerDidRemoveCallback);
		L.EndClass();
	}

	/// <summary>
	/// Constructor for Lua, entered from native Lua code like every function below. The
	/// `MonoPInvokeCallback` attribute lets a static method be handed to native code as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePolymer_UPSDK(IntPtr L)
	{
		try
		{
			// `lua_gettop` gives the number of arguments. A call like `UPSDK.New()` gives 0 and
			// builds an object. `UPSDK:New()` passes the class table as self, gives 1, and falls
			// through to the error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UPSDK uPSDK = new UPSDK();
				ToLua.PushObject(L, uPSDK);
				// Returns 1 because one value, the new object, was pushed as the result.
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Polymer.UPSDK.New");
		}
		catch (Exception ex)
		{
			// Any managed exception is turned into a Lua error here rather than left to unwind
			// through the native caller; the same catch block closes every function in this class.
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPSDKInitFinishedCallback(IntPtr L)
	{
		try
		{
			// ToLua.Push takes its delegate overload here. Lua then receives
			// whatever handler is currently stored, or nil if none is set.
			ToLua.Push(L, UPSDK.UPSDKInitFinishedCallback);
			// Following the Lua C-function convention, the return value counts the results pushed:
			// one for every getter.
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	/// <summary>
	/// Same pattern as the init getter, but for an `Action&lt;string, string&gt;` handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPRewardDidOpenCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPRewardDidOpenCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPRewardDidClickCallback(IntPtr L)
	{
		try
		{
			// Reading a field twice returns the same stored delegate unless a setter has replaced
			// it in between.
			ToLua.Push(L, UPSDK.UPRewardDidClickCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPRewardDidCloseCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPRewardDidCloseCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPRewardDidGivenCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPRewardDidGivenCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPRewardDidAbandonCallback(IntPtr L)
	{
		try
		{
			// Getters only read the static field, so calling them has no effect on the handler.
			ToLua.Push(L, UPSDK.UPRewardDidAbandonCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPInterstitialDidShowCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPInterstitialDidShowCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPInterstitialDidCloseCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPInterstitialDidCloseCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPInterstitialDidClickCallback(IntPtr L)
	{
		try
		{
			// Pushes the interstitial click handler; a value read here can be assigned back
			// through the matching setter's non-function branch.
			ToLua.Push(L, UPSDK.UPInterstitialDidClickCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPBannerDidShowCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPBannerDidShowCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPBannerDidClickCallback(IntPtr L)
	{
		try
		{
			ToLua.Push(L, UPSDK.UPBannerDidClickCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPBannerDidRemoveCallback(IntPtr L)
	{
		try
		{
			// Last of the twelve getters, all identical apart from the field they read.
			ToLua.Push(L, UPSDK.UPBannerDidRemoveCallback);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	/// <summary>
	/// Setter for the init callback, the one field typed `Action&lt;bool, string&gt;`. A Lua
	/// function assigned here is called with the bool first and the string second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPSDKInitFinishedCallback(IntPtr L)
	{
		try
		{
			// Argument 2 holds the value being assigned; index 1 is not read by any setter.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<bool, string> upsdkInitFinishedCallback;
			// A value that is not a Lua function must already be a delegate of exactly this type,
			// such as one obtained through the getter. `CheckObject` validates it against that
			// type before the cast.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upsdkInitFinishedCallback = (Action<bool, string>)ToLua.CheckObject(L, 2, typeof(Action<bool, string>));
			}
			else
			{
				// A Lua function is wrapped so that C# code invoking the delegate runs the Lua
				// function with the delegate's arguments.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upsdkInitFinishedCallback = DelegateTraits<Action<bool, string>>.Create(func);
			}
			// Plain assignment replaces the previous handler rather than adding to it. The field
			// is static, so the handler is shared across all `UPSDK` instances.
			UPSDK.UPSDKInitFinishedCallback = upsdkInitFinishedCallback;
			// Returns 0 because a setter pushes no results.
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPRewardDidOpenCallback(IntPtr L)
	{
		try
		{
			// Same two-branch conversion as the init setter, targeting `Action<string, string>`;
			// passing a delegate of the `(bool, string)` type here fails the `CheckObject` type
			// check.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upRewardDidOpenCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upRewardDidOpenCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upRewardDidOpenCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPRewardDidOpenCallback = upRewardDidOpenCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPRewardDidClickCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upRewardDidClickCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upRewardDidClickCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upRewardDidClickCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			// Replaces whatever click handler was stored before, including one set from C#.
			UPSDK.UPRewardDidClickCallback = upRewardDidClickCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPRewardDidCloseCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upRewardDidCloseCallback;
			// Type test happens first so that a Lua function and a delegate object each take their
			// own conversion path.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upRewardDidCloseCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upRewardDidCloseCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPRewardDidCloseCallback = upRewardDidCloseCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPRewardDidGivenCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upRewardDidGivenCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upRewardDidGivenCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upRewardDidGivenCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			// The converted delegate is only stored after conversion succeeds, so a failed
			// conversion leaves the previous handler in place.
			UPSDK.UPRewardDidGivenCallback = upRewardDidGivenCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPRewardDidAbandonCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upRewardDidAbandonCallback;
			// Setters from here on repeat the reward setters' logic, differing only in the field
			// written.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upRewardDidAbandonCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upRewardDidAbandonCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPRewardDidAbandonCallback = upRewardDidAbandonCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPInterstitialDidShowCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upInterstitialDidShowCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upInterstitialDidShowCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upInterstitialDidShowCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			// Interstitial show handler is stored in its own static field, independent of the
			// reward and banner fields.
			UPSDK.UPInterstitialDidShowCallback = upInterstitialDidShowCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPInterstitialDidCloseCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upInterstitialDidCloseCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upInterstitialDidCloseCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// Each assignment of a Lua function creates a new wrapper delegate, so reading the
				// field back returns that wrapper rather than the Lua function itself.
				upInterstitialDidCloseCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPInterstitialDidCloseCallback = upInterstitialDidCloseCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPInterstitialDidClickCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upInterstitialDidClickCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upInterstitialDidClickCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upInterstitialDidClickCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPInterstitialDidClickCallback = upInterstitialDidClickCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPBannerDidShowCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upBannerDidShowCallback;
			// Banner setters follow the same rule: argument 2 is either a Lua function or a
			// delegate of type `Action<string, string>`.
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upBannerDidShowCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upBannerDidShowCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			UPSDK.UPBannerDidShowCallback = upBannerDidShowCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPBannerDidClickCallback(IntPtr L)
	{
		try
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upBannerDidClickCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upBannerDidClickCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upBannerDidClickCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			// Assigning a new banner click handler overwrites the previous one.
			UPSDK.UPBannerDidClickCallback = upBannerDidClickCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_UPBannerDidRemoveCallback(IntPtr L)
	{
		try
		{
			// Last of the twelve setters. Its type check, conversion and single-field assignment
			// match the others.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			Action<string, string> upBannerDidRemoveCallback;
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				upBannerDidRemoveCallback = (Action<string, string>)ToLua.CheckObject(L, 2, typeof(Action<string, string>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				upBannerDidRemoveCallback = DelegateTraits<Action<string, string>>.Create(func);
			}
			// Stores the handler in the static `UPBannerDidRemoveCallback` field.
			UPSDK.UPBannerDidRemoveCallback = upBannerDidRemoveCallback;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex, null);
		}
	}
}
