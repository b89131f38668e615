/*
 * Converts Lua functions into C# delegates of fixed types. Init creates one DelegateFactory and
 * registers each of its factory methods with DelegateTraits for the matching delegate type. Given
 * a null function, a factory returns a delegate that does nothing. Otherwise it wraps the function
 * in a LuaDelegate subclass and returns a delegate bound to the wrapper's Call, or to CallWithSelf
 * when the flag is set. Call forwards the delegate's arguments to Lua unchanged; CallWithSelf
 * passes the stored table before them.
 */
using System;
using LuaInterface;
using HedgehogTeam.EasyTouch;

/// <summary>
/// The rest of DelegateFactory: the two Action factories the Polymer SDK setters need, the wrapper
/// class behind each factory, and Init, which registers every factory with DelegateTraits.
/// </summary>
public partial class DelegateFactory
{
	/// <summary>
	/// Called once after the Lua state is bound, before Lua assigns functions to C# delegates.
	/// </summary>
	public static void Init()
	{
		// A single instance supplies every factory registered below. Each line pairs one delegate
		// type with the method that builds delegates of that type from a Lua function.
		DelegateFactory factory = new DelegateFactory();
		DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
		DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
		DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(factory.UnityEngine_Application_LowMemoryCallback);
		DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
		DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
		DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.UnityEngine_AudioClip_PCMReaderCallback);
		DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.UnityEngine_AudioClip_PCMSetPositionCallback);
		DelegateTraits<UnityEngine.Canvas.WillRenderCanvases>.Init(factory.UnityEngine_Canvas_WillRenderCanvases);
		DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
		DelegateTraits<Action<NotiData>>.Init(factory.System_Action_NotiData);
		DelegateTraits<UIScrollGrid.OnMoving>.Init(factory.UIScrollGrid_OnMoving);
		DelegateTraits<UIScrollGrid.OnInitializeItem>.Init(factory.UIScrollGrid_OnInitializeItem);
		DelegateTraits<UIButton.VoidDelegate>.Init(factory.UIButton_VoidDelegate);
		DelegateTraits<EasyTouch.TouchCancelHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
		DelegateTraits<EasyTouch.Cancel2FingersHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
		DelegateTraits<EasyTouch.TouchStartHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
		DelegateTraits<EasyTouch.TouchDownHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
		DelegateTraits<EasyTouch.TouchUpHandler>.Init(factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
		DelegateTraits<Action<bool, string>>.Init(factory.System_Action_bool_string);
		DelegateTraits<Action<string, string>>.Init(factory.System_Action_string_string);
	}

	/// <summary>
	/// Builds an Action&lt;bool, string&gt; from a Lua function. A null func gives an empty
	/// delegate, so callers can invoke the result without a null check. With flag false, Lua
	/// receives (bool, string); with flag true it receives self first. For example, invoking the
	/// result with (true, "init ok") when flag is true calls func(self, true, "init ok").
	/// </summary>
	public Action<bool, string> System_Action_bool_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { Action<bool, string> fn = delegate(bool param0,string param1) { }; return fn; }
		if (!flag)
		{
			System_Action_bool_string_Event target = new System_Action_bool_string_Event(func);
			Action<bool, string> d = target.Call;
			// The wrapper records the MethodInfo of the delegate it backs. This can only be read
			// from d, so it is set after the delegate is created.
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_bool_string_Event target = new System_Action_bool_string_Event(func, self);
			Action<bool, string> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Same scheme as the bool/string factory, with two strings. Invoking the result with
	/// ("level_end", "100 coins") reaches Lua as those two strings, preceded by self when flag is
	/// true.
	/// </summary>
	public Action<string, string> System_Action_string_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { Action<string, string> fn = delegate(string param0,string param1) { }; return fn; }
		if (!flag)
		{
			System_Action_string_string_Event target = new System_Action_string_string_Event(func);
			Action<string, string> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_string_string_Event target = new System_Action_string_string_Event(func, self);
			Action<string, string> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}

	/// <summary>
	/// Each wrapper holds the Lua function, plus the self table when built with the two-argument
	/// constructor, and turns a delegate call into a Lua call. Call passes only the delegate's
	/// arguments; CallWithSelf passes self before them.
	/// </summary>
	class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
	{
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectTransform param0)
		{
			// Every single-argument Call uses the typed generic Call<T>. Wrappers with several
			// arguments, and every CallWithSelf, use the untyped form.
			func.Call<UnityEngine.RectTransform>(param0);
		}

		public void CallWithSelf(UnityEngine.RectTransform param0)
		{
			// Self goes first, so the Lua function sees it as its first parameter, as with a
			// colon-style method.
			func.Call(self, param0);
		}
	}

	class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
	{
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Camera param0)
		{
			func.Call<UnityEngine.Camera>(param0);
		}

		public void CallWithSelf(UnityEngine.Camera param0)
		{
			func.Call(self, param0);
		}
	}

	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The delegate has no arguments, so Lua gets nothing, or only self.
		/// </summary>
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Lua receives the advertising ID, the tracking flag and the error message in the
		/// delegate's order.
		/// </summary>
		public void Call(string param0, bool param1, string param2)
		{
			func.Call(param0, param1, param2);
		}

		public void CallWithSelf(string param0, bool param1, string param2)
		{
			func.Call(self, param0, param1, param2);
		}
	}

	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Lua receives the message, the stack trace and the LogType value in that order.
		/// </summary>
		public void Call(string param0, string param1, UnityEngine.LogType param2)
		{
			func.Call(param0, param1, param2);
		}

		public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
		{
			func.Call(self, param0, param1, param2);
		}
	}

	class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float[] param0)
		{
			func.Call<float[]>(param0);
		}

		public void CallWithSelf(float[] param0)
		{
			func.Call(self, param0);
		}
	}

	class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The new sample position goes to Lua as a single int.
		/// </summary>
		public void Call(int param0)
		{
			func.Call<int>(param0);
		}

		public void CallWithSelf(int param0)
		{
			func.Call(self, param0);
		}
	}

	class UnityEngine_Canvas_WillRenderCanvases_Event : LuaDelegate
	{
		public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Canvas_WillRenderCanvases_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
	{
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Only this wrapper returns a value. The char the Lua function returns, read through
		/// Invoke&lt;char&gt;, becomes the delegate's result.
		/// </summary>
		public char Call(string param0, int param1, char param2)
		{
			return func.Invoke<char>(param0, param1, param2);
		}

		public char CallWithSelf(string param0, int param1, char param2)
		{
			// Lua receives self, then the text, the position and the character being validated.
			return func.Invoke<char>(self, param0, param1, param2);
		}
	}

	class System_Action_NotiData_Event : LuaDelegate
	{
		public System_Action_NotiData_Event(LuaFunction func) : base(func) { }
		public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The NotiData object itself is passed to Lua.
		/// </summary>
		public void Call(NotiData param0)
		{
			func.Call<NotiData>(param0);
		}

		public void CallWithSelf(NotiData param0)
		{
			func.Call(self, param0);
		}
	}

	class UIScrollGrid_OnMoving_Event : LuaDelegate
	{
		public UIScrollGrid_OnMoving_Event(LuaFunction func) : base(func) { }
		public UIScrollGrid_OnMoving_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// No arguments; Lua gets nothing, or only self.
		/// </summary>
		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.Call(self);
		}
	}

	class UIScrollGrid_OnInitializeItem_Event : LuaDelegate
	{
		public UIScrollGrid_OnInitializeItem_Event(LuaFunction func) : base(func) { }
		public UIScrollGrid_OnInitializeItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Lua receives the item's GameObject, then its index.
		/// </summary>
		public void Call(UnityEngine.GameObject param0, int param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(UnityEngine.GameObject param0, int param1)
		{
			func.Call(self, param0, param1);
		}
	}

	class UIButton_VoidDelegate_Event : LuaDelegate
	{
		public UIButton_VoidDelegate_Event(LuaFunction func) : base(func) { }
		public UIButton_VoidDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Lua receives the GameObject the delegate is invoked with.
		/// </summary>
		public void Call(UnityEngine.GameObject param0)
		{
			func.Call<UnityEngine.GameObject>(param0);
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.Call(self, param0);
		}
	}

	/// <summary>
	/// This and the four EasyTouch handler wrappers after it work alike: each passes the Gesture
	/// object to Lua, with self first for CallWithSelf.
	/// </summary>
	class HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Gesture param0)
		{
			func.Call<Gesture>(param0);
		}

		public void CallWithSelf(Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Gesture param0)
		{
			func.Call<Gesture>(param0);
		}

		public void CallWithSelf(Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Gesture param0)
		{
			func.Call<Gesture>(param0);
		}

		public void CallWithSelf(Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Gesture param0)
		{
			func.Call<Gesture>(param0);
		}

		public void CallWithSelf(Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	class HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event : LuaDelegate
	{
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(LuaFunction func) : base(func) { }
		public HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(Gesture param0)
		{
			func.Call<Gesture>(param0);
		}

		public void CallWithSelf(Gesture param0)
		{
			func.Call(self, param0);
		}
	}

	/// <summary>
	/// These wrappers back the factories at 209 and 228. Their Call and CallWithSelf methods are
	/// the targets of the delegates those factories return.
	/// </summary>
	class System_Action_bool_string_Event : LuaDelegate
	{
		public System_Action_bool_string_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(bool param0, string param1)
		{
			func.Call(self, param0, param1);
		}
	}

	/// <summary>
	/// The two strings reach Lua in the order the delegate receives them.
	/// </summary>
	class System_Action_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1)
		{
			func.Call(param0, param1);
		}

		public void CallWithSelf(string param0, string param1)
		{
			func.Call(self, param0, param1);
		}
	}
}
