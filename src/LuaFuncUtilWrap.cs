/// <summary>
/// Exposes the static helpers of LuaFuncUtil to Lua scripts through the tolua LuaState API, with
/// one static wrapper per helper. Register opens a class entry for LuaFuncUtil, binds each
/// Lua-visible name to a wrapper, and closes the entry, so it must run before any script calls
/// these names. Every wrapper follows the same path: check the argument count, read and type-check
/// each stack slot in order, call the matching LuaFuncUtil method, push any result, and return how
/// many values it pushed. Any exception in a wrapper is caught and passed to toluaL_exception
/// instead of escaping into native Lua code.
/// </summary>
public class LuaFuncUtilWrap
{
	/// <summary>
	/// The wrapper holds no state; Register and the callbacks are all static, so an instance is
	/// never needed for the bindings to work.
	/// </summary>
	public LuaFuncUtilWrap()
	{
	}

	/// <summary>
	/// Run once per LuaState before scripts use LuaFuncUtil. Each RegFunction here attaches to the
	/// class opened by BeginClass, so the calls must stay between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for LuaFuncUtil with object as its base. The null third argument
		// leaves the Lua-side name to BeginClass.
		L.BeginClass(typeof(LuaFuncUtil), typeof(object), null);
		// The string is the name a script uses, such as LuaFuncUtil.AddUIButtonOnclick(go, fn).
		// The delegate is the wrapper below with the same name. Renaming one side without the
		// other breaks the script call.
		L.RegFunction("AddUIButtonOnclick", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddUIButtonOnclick));
		L.RegFunction("AddUIButtonOnPress", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddUIButtonOnPress));
		L.RegFunction("AddUIButtonOnRelease", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddUIButtonOnRelease));
		L.RegFunction("AddJoystickEventOnMoveStart", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnMoveStart));
		L.RegFunction("AddJoystickEventOnMove", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnMove));
		L.RegFunction("AddJoystickEventOnMoveSpeed", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnMoveSpeed));
		L.RegFunction("AddJoystickEventOnMoveEnd", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnMoveEnd));
		L.RegFunction("AddJoystickEventOnTouchStart", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnTouchStart));
		L.RegFunction("AddJoystickEventOnTouchUp", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnTouchUp));
		L.RegFunction("AddJoystickEventOnDownUp", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnDownUp));
		L.RegFunction("AddJoystickEventOnDownRight", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnDownRight));
		L.RegFunction("AddJoystickEventOnDownDown", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnDownDown));
		L.RegFunction("AddJoystickEventOnDownLeft", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnDownLeft));
		L.RegFunction("AddJoystickEventOnPressLeft", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnPressLeft));
		L.RegFunction("AddJoystickEventOnPressDown", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnPressDown));
		L.RegFunction("AddJoystickEventOnPressRight", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnPressRight));
		L.RegFunction("AddJoystickEventOnPressUp", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddJoystickEventOnPressUp));
		L.RegFunction("AddBoxOnTriggerEnter2D", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddBoxOnTriggerEnter2D));
		L.RegFunction("AddBoxOnTriggerExit2D", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddBoxOnTriggerExit2D));
		L.RegFunction("StartFlicker", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.StartFlicker));
		L.RegFunction("StopFlicker", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.StopFlicker));
		L.RegFunction("CreateRect", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.CreateRect));
		L.RegFunction("SpriteCreate", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.SpriteCreate));
		L.RegFunction("AddScrollRectCallback", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddScrollRectCallback));
		L.RegFunction("GetRandomInt", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetRandomInt));
		L.RegFunction("SetInputEndEditListener", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.SetInputEndEditListener));
		L.RegFunction("GetCharLen", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetCharLen));
		L.RegFunction("EncodingUTF8", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.EncodingUTF8));
		L.RegFunction("AddSkeletonGraphicEvent", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddSkeletonGraphicEvent));
		L.RegFunction("GetOverlapCircle", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetOverlapCircle));
		L.RegFunction("GetBox", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetBox));
		L.RegFunction("SetParticleRotation", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.SetParticleRotation));
		L.RegFunction("AddDelayDisableCallBack", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.AddDelayDisableCallBack));
		L.RegFunction("GetClosestVal", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetClosestVal));
		L.RegFunction("GetLayerInt", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetLayerInt));
		L.RegFunction("GetColliderLayerInt", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.GetColliderLayerInt));
		L.RegFunction("DOShakePosition", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap.DOShakePosition));
		// Lua's LuaFuncUtil.New() is routed to _CreateLuaFuncUtil rather than to a wrapper with
		// the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(LuaFuncUtilWrap._CreateLuaFuncUtil));
		// Gives instances a __tostring metamethod, so tostring(obj) in Lua goes through the shared
		// tolua helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Closes the class opened by BeginClass. RegFunction calls placed after this line would
		// not belong to LuaFuncUtil.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as callable from native Lua code under AOT compilation. Lua
	/// calls it with no arguments and receives one new LuaFuncUtil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateLuaFuncUtil(System.IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop gives the number of arguments the script passed, because a C function's
			// stack holds only its own arguments.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			// Only the zero-argument form exists. LuaFuncUtil.New() pushes one object and returns
			// 1, while LuaFuncUtil.New(5) falls to the else branch and raises a Lua error.
			if (num == 0)
			{
				LuaFuncUtil obj = new LuaFuncUtil();
				LuaInterface.ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				// luaL_throw raises the Lua error. Its return value is handed back so the method
				// still returns an int.
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFuncUtil.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts a managed exception, such as one thrown by the constructor, into a Lua
			// error instead of letting it cross the native boundary.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Binds a Lua function as a click callback. Argument 1 must be a GameObject and argument 2 a
	/// Lua function; nothing is returned to the script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddUIButtonOnclick(System.IntPtr L)
	{
		int result;
		try
		{
			// The count must be exactly 2. A call with 1 or 3 arguments raises an error before
			// either slot is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a GameObject and raises an error otherwise.
			// The cast only narrows the returned object.
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// Slot 2 must be a Lua function. The LuaFunction wrapper is what LuaFuncUtil keeps and
			// later invokes.
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddUIButtonOnclick(gameObject, luaFunction);
			// Returning 0 tells Lua that no values were pushed, so the script call evaluates to
			// nothing.
			result = 0;
		}
		catch (System.Exception e)
		{
			// The same exception path as in every wrapper. A failed argument check inside the try
			// ends up here as a Lua error.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same two-argument shape as AddUIButtonOnclick. The GameObject and Lua function go to
	/// LuaFuncUtil.AddUIButtonOnPress, and nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddUIButtonOnPress(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddUIButtonOnPress(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same GameObject-plus-function pattern, forwarded to LuaFuncUtil.AddUIButtonOnRelease. It
	/// returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddUIButtonOnRelease(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddUIButtonOnRelease(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// From here through AddJoystickEventOnPressUp, each wrapper takes exactly a GameObject and a
	/// Lua function and differs only in which LuaFuncUtil method receives them. This one calls
	/// AddJoystickEventOnMoveStart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnMoveStart(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnMoveStart(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards the GameObject and function to LuaFuncUtil.AddJoystickEventOnMove and pushes
	/// nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnMove(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnMove(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnMoveSpeed. The argument order is the same: object
	/// first, callback second.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnMoveSpeed(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnMoveSpeed(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnMoveEnd. A wrong type in either slot raises an
	/// error before anything is registered.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnMoveEnd(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnMoveEnd(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards the pair to LuaFuncUtil.AddJoystickEventOnTouchStart and returns 0 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnTouchStart(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnTouchStart(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards the pair to LuaFuncUtil.AddJoystickEventOnTouchUp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnTouchUp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnTouchUp(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnDownUp. The four OnDown wrappers differ only in
	/// the target method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnDownUp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnDownUp(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnDownRight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnDownRight(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnDownRight(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnDownDown.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnDownDown(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnDownDown(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnDownLeft.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnDownLeft(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnDownLeft(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnPressLeft. The four OnPress wrappers share this
	/// shape as well.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnPressLeft(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnPressLeft(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnPressDown.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnPressDown(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnPressDown(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnPressRight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnPressRight(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnPressRight(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards to LuaFuncUtil.AddJoystickEventOnPressUp. It is the last of the joystick wrappers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddJoystickEventOnPressUp(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddJoystickEventOnPressUp(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same GameObject-plus-function check, passed to LuaFuncUtil.AddBoxOnTriggerEnter2D. It
	/// returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddBoxOnTriggerEnter2D(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddBoxOnTriggerEnter2D(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Counterpart of AddBoxOnTriggerEnter2D, passing the pair to
	/// LuaFuncUtil.AddBoxOnTriggerExit2D.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddBoxOnTriggerExit2D(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddBoxOnTriggerExit2D(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes exactly one GameObject and calls LuaFuncUtil.StartFlicker. Passing a second argument
	/// raises an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StartFlicker(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaFuncUtil.StartFlicker(gameObject);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Mirrors StartFlicker with the same single GameObject argument, calling
	/// LuaFuncUtil.StopFlicker.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopFlicker(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaFuncUtil.StopFlicker(gameObject);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Builds a Rect from four numbers and returns it to Lua as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateRect(System.IntPtr L)
	{
		int result;
		try
		{
			// All four of x, y, width and height are required, in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// luaL_checknumber returns a double, and the cast narrows it to float. For example,
			// 0.1 becomes the nearest float, which differs slightly from the double.
			float x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float width = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float height = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Rect v = LuaFuncUtil.CreateRect(x, y, width, height);
			// The Rect is a struct, so it is pushed through the value-type path rather than as an
			// object reference.
			LuaInterface.ToLua.PushValue<UnityEngine.Rect>(L, v);
			// One result, the Rect, is on the stack.
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns one Sprite built by LuaFuncUtil.SpriteCreate from a Texture2D and two sizes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SpriteCreate(System.IntPtr L)
	{
		int result;
		try
		{
			// This takes the texture, width and height in that order. Both numbers are
			// narrowed to float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Texture2D texture = (UnityEngine.Texture2D)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Texture2D));
			float width = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float height = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Sprite v = LuaFuncUtil.SpriteCreate(texture, width, height);
			// PushSealed is the push used for the Sprite type here, and the Sprite is the single
			// returned value.
			LuaInterface.ToLua.PushSealed<UnityEngine.Sprite>(L, v);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a GameObject and a Lua function, as the button wrappers do, and hands them to
	/// LuaFuncUtil.AddScrollRectCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddScrollRectCallback(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.AddScrollRectCallback(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns one integer from LuaFuncUtil.GetRandomInt for the two bounds passed from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRandomInt(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The bounds arrive as doubles and are cast to int, which truncates toward zero. For
			// example, 3.9 becomes 3 and -1.5 becomes -1, so fractional bounds change the range
			// that is passed on.
			int min = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int max = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int randomInt = LuaFuncUtil.GetRandomInt(min, max);
			// The result is pushed as a Lua integer, and 1 is returned as the single value.
			LuaInterface.LuaDLL.lua_pushinteger(L, randomInt);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a GameObject and a Lua function and passes them to
	/// LuaFuncUtil.SetInputEndEditListener. Nothing is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetInputEndEditListener(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaFuncUtil.SetInputEndEditListener(gameObject, luaFunction);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one string and returns the integer that LuaFuncUtil.GetCharLen computes for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCharLen(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckString requires slot 1 to be usable as a string and raises a Lua error
			// otherwise.
			string str = LuaInterface.ToLua.CheckString(L, 1);
			int charLen = LuaFuncUtil.GetCharLen(str);
			// The length is pushed as a Lua integer, which is the call's one result.
			LuaInterface.LuaDLL.lua_pushinteger(L, charLen);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes one TextAsset and returns the string that LuaFuncUtil.EncodingUTF8 produces from it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int EncodingUTF8(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The generic CheckObject form does the same type check as the Type-argument form used
			// elsewhere.
			UnityEngine.TextAsset textAsset = (UnityEngine.TextAsset)LuaInterface.ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
			string s = LuaFuncUtil.EncodingUTF8(textAsset);
			// The returned C# string is pushed as a Lua string, which is the single result.
			LuaInterface.LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three arguments: a GameObject, a Lua function, and an event name string in slot 3. The
	/// callback sits in the middle, unlike AddDelayDisableCallBack's number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddSkeletonGraphicEvent(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			// The event name is read last. A script that swaps the function and the string fails
			// the CheckLuaFunction check on slot 2 first.
			string eventName = LuaInterface.ToLua.CheckString(L, 3);
			LuaFuncUtil.AddSkeletonGraphicEvent(gameObject, luaFunction, eventName);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Queries LuaFuncUtil.GetOverlapCircle and returns its object array to Lua as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetOverlapCircle(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// Size is truncated to int, so 2.9 becomes 2.
			int size = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// Slot 2 is read as a Vector3 through ToVector3 rather than through CheckObject.
			UnityEngine.Vector3 position = LuaInterface.ToLua.ToVector3(L, 2);
			// The radius is also truncated to int before the call, so a radius of 1.5 is passed as
			// 1 and 0.5 is passed as 0.
			int radius = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The mask is read as a number and truncated to int before being passed on.
			int mask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			object[] overlapCircle = LuaFuncUtil.GetOverlapCircle(size, position, radius, mask);
			// The whole object array is pushed as a single Lua value, and 1 is returned.
			LuaInterface.ToLua.Push(L, overlapCircle);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes six arguments in the order point, size, angle, direction, distance and layer mask. It
	/// returns the RaycastHit2D from LuaFuncUtil.GetBox.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBox(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			// Slots 1, 2 and 4 are read as Vector2 values, and slots 3, 5 and 6 as numbers.
			UnityEngine.Vector2 point = LuaInterface.ToLua.ToVector2(L, 1);
			UnityEngine.Vector2 size = LuaInterface.ToLua.ToVector2(L, 2);
			float angle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector2 direction = LuaInterface.ToLua.ToVector2(L, 4);
			float distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// The layer mask is truncated to int, so a fractional value loses its fraction before
			// the call.
			int layerMask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			UnityEngine.RaycastHit2D box = LuaFuncUtil.GetBox(point, size, angle, direction, distance, layerMask);
			// RaycastHit2D is a struct and goes through the value-type push, as Rect does in
			// CreateRect.
			LuaInterface.ToLua.PushValue<UnityEngine.RaycastHit2D>(L, box);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a ParticleSystem and one number, narrowed to float, for
	/// LuaFuncUtil.SetParticleRotation. It returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetParticleRotation(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem particle = (UnityEngine.ParticleSystem)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem));
			float rotation = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			LuaFuncUtil.SetParticleRotation(particle, rotation);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes a GameObject, a Lua function and a delay, in that order, and forwards all three to
	/// LuaFuncUtil.AddDelayDisableCallBack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddDelayDisableCallBack(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaInterface.LuaFunction luaFunction = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			// The delay is narrowed from double to float. It is the only numeric argument among
			// the callback-registration wrappers.
			float delay = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			LuaFuncUtil.AddDelayDisableCallBack(gameObject, luaFunction, delay);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes no arguments and returns one float from LuaFuncUtil.GetClosestVal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClosestVal(System.IntPtr L)
	{
		int result;
		try
		{
			// A count of 0 means any argument at all is an error. For example, GetClosestVal(1)
			// fails the check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			float closestVal = LuaFuncUtil.GetClosestVal();
			// The float widens to a Lua number when pushed, so its value is kept as is.
			LuaInterface.LuaDLL.lua_pushnumber(L, closestVal);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes no arguments and returns LuaFuncUtil.GetLayerInt as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLayerInt(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int layerInt = LuaFuncUtil.GetLayerInt();
			LuaInterface.LuaDLL.lua_pushinteger(L, layerInt);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same zero-argument shape as GetLayerInt, returning LuaFuncUtil.GetColliderLayerInt.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetColliderLayerInt(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int colliderLayerInt = LuaFuncUtil.GetColliderLayerInt();
			LuaInterface.LuaDLL.lua_pushinteger(L, colliderLayerInt);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes seven arguments and forwards them to LuaFuncUtil.DOShakePosition. It returns nothing,
	/// so Lua receives no handle to the shake.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DOShakePosition(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			// Slot 1 must be a Transform, checked through the generic CheckObject form.
			UnityEngine.Transform transform = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float duration = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 strength = LuaInterface.ToLua.ToVector3(L, 3);
			// Vibrato is truncated to int, so 10.8 becomes 10. Duration and randomness keep their
			// fractions as floats.
			int vibrato = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			float randomness = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			// Arguments 6 and 7 must be real Lua booleans. luaL_checkboolean rejects nil, so a
			// script cannot leave snapping or fadeOut out even though the argument count already
			// requires all seven.
			bool snapping = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			bool fadeOut = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
			LuaFuncUtil.DOShakePosition(transform, duration, strength, vibrato, randomness, snapping, fadeOut);
			// The call returns 0 because DOShakePosition's result, if any, is not pushed.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
