/*
 * Converts between Lua functions and typed C# delegates for a set of engine, UI, input and tween
 * callback types. Each delegate type gets up to three members: a public factory that wraps a
 * LuaFunction, with an optional LuaTable self, into the delegate by building a matching *_Event
 * wrapper and binding its Call or CallWithSelf method; a Check_ method that asks TypeChecker
 * whether the value at a stack position fits that delegate type; and a Push_ method that passes a
 * delegate of that type to ToLua.Push. The factories keep no state between calls, and each call
 * with a non-null func builds a new wrapper object. A null func never produces a null delegate; it
 * produces an empty one with the right signature.
 */
using System;
 
using System.Runtime.CompilerServices;
using UnityEngine;
using LuaInterface;
using DG.Tweening.Plugins.Options;
using HedgehogTeam.EasyTouch;
using DG.Tweening;
 
public partial class DelegateFactory
{
	/// <summary>
	/// Passes the setter delegate o to ToLua.Push with L and adds no checks or conversion of its
	/// own. The Push_ methods below follow this same pattern and differ only in the delegate type
	/// they accept.
	/// </summary>
	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Builds a ReapplyDrivenProperties delegate from a Lua function. flag chooses between the two
	/// wrapper forms below, and self is read only when flag is true. For example, flag false with
	/// any self gives a delegate bound to Call, and self is ignored.
	/// </summary>
	public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func, LuaTable self, bool flag)
	{
		// A null func returns an empty delegate instead of null, so a caller can invoke the result
		// without testing it first. The body ignores the RectTransform it receives, and each call
		// creates a new delegate.
		if (func == null) { UnityEngine.RectTransform.ReapplyDrivenProperties fn = delegate(UnityEngine.RectTransform param0){ }; return fn; }
		// With flag false the wrapper is built from func alone, and its Call method is bound.
		if (!flag)
		{
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
			// Binding target.Call gives a delegate whose Target is the wrapper. As long as the
			// delegate is held, the wrapper and the func it was built from stay reachable.
			UnityEngine.RectTransform.ReapplyDrivenProperties d = target.Call;
			// Stores on the wrapper the MethodInfo that d points at. In this branch that is Call.
			// It is read from d after binding, so it always matches the method actually bound.
			target.method = d.Method;
			return d;
		}
		else
		{
			// With flag true the wrapper also receives self, and CallWithSelf is bound instead.
			// The steps run in the same order as the other branch: construct, bind, then record
			// d.Method.
			UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func, self);
			UnityEngine.RectTransform.ReapplyDrivenProperties d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Reports whether the value at index pos of L fits ReapplyDrivenProperties. The decision is
	/// left entirely to TypeChecker.CheckDelegateType. The typeof argument is the only thing that
	/// changes from one Check_ method to the next.
	/// </summary>
	private Boolean Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), L, pos);
	}
	private void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L, UnityEngine.RectTransform.ReapplyDrivenProperties o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Uses the same scheme for Camera.CameraCallback. A null func gives a no-op, flag false binds
	/// Call on a wrapper holding only func, and flag true binds CallWithSelf on a wrapper that also
	/// holds self.
	/// </summary>
	public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// The fallback takes one Camera and does nothing with it.
		if (func == null) { UnityEngine.Camera.CameraCallback fn = delegate(UnityEngine.Camera param0){ }; return fn; }
		if (!flag)
		{
			UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
			UnityEngine.Camera.CameraCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
			UnityEngine.Camera.CameraCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
	}
	private void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
	{
		ToLua.Push(L, o);
	}
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// LowMemoryCallback takes no arguments, so the fallback here is a parameterless empty
		// delegate.
		if (func == null) { UnityEngine.Application.LowMemoryCallback fn = delegate() { }; return fn; }
		if (!flag)
		{
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
			UnityEngine.Application.LowMemoryCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// Only this branch passes self to the wrapper. If flag is false, the self argument is
			// discarded even when it is non-null.
			UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
			UnityEngine.Application.LowMemoryCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
	}
	private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as an AdvertisingIdentifierCallback. The delegate's three parameters
	/// are handed on by the wrapper's Call or CallWithSelf, not by this method.
	/// </summary>
	public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// The fallback has to declare all three parameters (string, bool, string) to match the
		// delegate's signature, even though it uses none of them.
		if (func == null) { UnityEngine.Application.AdvertisingIdentifierCallback fn = delegate(String param0,Boolean param1,String param2){ }; return fn; }
		if (!flag)
		{
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
			UnityEngine.Application.AdvertisingIdentifierCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
			UnityEngine.Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
	{
		// Checks against the AdvertisingIdentifierCallback type itself. A Lua value is judged here
		// only by the delegate type, never by the parameter count.
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
	}
	private void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
	{
		ToLua.Push(L, o);
	}
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// LogCallback receives two strings and a LogType. The empty fallback accepts all three and
		// drops them, so a null func means log messages routed to it are silently ignored.
		if (func == null) { UnityEngine.Application.LogCallback fn = delegate(System.String param0,System.String param1,UnityEngine.LogType param2){ }; return fn; }
		if (!flag)
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
			UnityEngine.Application.LogCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
			UnityEngine.Application.LogCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
	}
	private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as an AudioClip.PCMReaderCallback, whose only argument is a float
	/// array.
	/// </summary>
	public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// The empty fallback leaves the float array it receives untouched, so any values the
		// caller already placed in the array remain as they were.
		if (func == null) { UnityEngine.AudioClip.PCMReaderCallback fn = delegate(Single[] param0){ }; return fn; }
		if (!flag)
		{
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
			UnityEngine.AudioClip.PCMReaderCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
			UnityEngine.AudioClip.PCMReaderCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
	}
	private void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
	{
		ToLua.Push(L, o);
	}
	public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
	{
		// PCMSetPositionCallback takes a single Int32. The fallback accepts and ignores it.
		if (func == null) { UnityEngine.AudioClip.PCMSetPositionCallback fn = delegate(Int32 param0){ }; return fn; }
		if (!flag)
		{
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
			UnityEngine.AudioClip.PCMSetPositionCallback d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
			UnityEngine.AudioClip.PCMSetPositionCallback d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
	}
	private void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as Canvas.WillRenderCanvases, which takes no arguments. Each call with
	/// a non-null func creates a new wrapper, so two calls with the same func still produce two
	/// separate wrappers.
	/// </summary>
	public UnityEngine.Canvas.WillRenderCanvases UnityEngine_Canvas_WillRenderCanvases(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { UnityEngine.Canvas.WillRenderCanvases fn = delegate() { }; return fn; }
		if (!flag)
		{
			UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func);
			UnityEngine.Canvas.WillRenderCanvases d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_Canvas_WillRenderCanvases_Event target = new UnityEngine_Canvas_WillRenderCanvases_Event(func, self);
			UnityEngine.Canvas.WillRenderCanvases d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Canvas.WillRenderCanvases), L, pos);
	}
	private void Push_UnityEngine_Canvas_WillRenderCanvases(IntPtr L, UnityEngine.Canvas.WillRenderCanvases o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as InputField.OnValidateInput. This is the only delegate in this file
	/// whose fallback returns a value.
	/// </summary>
	public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, bool flag)
	{
		// With a null func, the fallback returns default(char), which is '\0', for every string,
		// index and character it receives.
		if (func == null) { UnityEngine.UI.InputField.OnValidateInput fn = delegate(System.String param0,System.Int32 param1,System.Char param2){ return default(System.Char); }; return fn; }
		if (!flag)
		{
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
			UnityEngine.UI.InputField.OnValidateInput d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
			UnityEngine.UI.InputField.OnValidateInput d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Checks against OnValidateInput. The Check_ methods never inspect a delegate's return type
	/// themselves; that is left to TypeChecker.
	/// </summary>
	private Boolean Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
	}
	private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Handles the closed generic Action&lt;NotiData&gt; the same way as the named delegate types.
	/// A null func gives an Action&lt;NotiData&gt; that ignores its argument.
	/// </summary>
	public Action<NotiData> System_Action_NotiData(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { Action<NotiData> fn = delegate(NotiData param0){ }; return fn; }
		if (!flag)
		{
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func);
			Action<NotiData> d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			System_Action_NotiData_Event target = new System_Action_NotiData_Event(func, self);
			Action<NotiData> d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_System_Action_NotiData(IntPtr L, int pos)
	{
		// The closed generic type Action<NotiData> is passed to the checker, so the check is for
		// that exact instantiation.
		return TypeChecker.CheckDelegateType(typeof(Action<NotiData>), L, pos);
	}
	private void Push_System_Action_NotiData(IntPtr L, Action<NotiData> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// UIScrollGrid.OnMoving takes no arguments, so its fallback is parameterless, like the
	/// LowMemoryCallback and WillRenderCanvases ones.
	/// </summary>
	public UIScrollGrid.OnMoving UIScrollGrid_OnMoving(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { UIScrollGrid.OnMoving fn = delegate() { }; return fn; }
		if (!flag)
		{
			UIScrollGrid_OnMoving_Event target = new UIScrollGrid_OnMoving_Event(func);
			UIScrollGrid.OnMoving d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UIScrollGrid_OnMoving_Event target = new UIScrollGrid_OnMoving_Event(func, self);
			UIScrollGrid.OnMoving d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UIScrollGrid_OnMoving(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIScrollGrid.OnMoving), L, pos);
	}
	private void Push_UIScrollGrid_OnMoving(IntPtr L, UIScrollGrid.OnMoving o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as UIScrollGrid.OnInitializeItem, which receives a GameObject and an
	/// Int32.
	/// </summary>
	public UIScrollGrid.OnInitializeItem UIScrollGrid_OnInitializeItem(LuaFunction func, LuaTable self, bool flag)
	{
		// The fallback accepts the GameObject and Int32 pair and does nothing with it.
		if (func == null) { UIScrollGrid.OnInitializeItem fn = delegate(UnityEngine.GameObject param0,System.Int32 param1){ }; return fn; }
		if (!flag)
		{
			UIScrollGrid_OnInitializeItem_Event target = new UIScrollGrid_OnInitializeItem_Event(func);
			UIScrollGrid.OnInitializeItem d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			UIScrollGrid_OnInitializeItem_Event target = new UIScrollGrid_OnInitializeItem_Event(func, self);
			UIScrollGrid.OnInitializeItem d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UIScrollGrid_OnInitializeItem(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIScrollGrid.OnInitializeItem), L, pos);
	}
	private void Push_UIScrollGrid_OnInitializeItem(IntPtr L, UIScrollGrid.OnInitializeItem o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as UIButton.VoidDelegate, which takes one GameObject. Which wrapper
	/// method gets bound depends only on flag, not on whether self is null.
	/// </summary>
	public UIButton.VoidDelegate UIButton_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { UIButton.VoidDelegate fn = delegate(UnityEngine.GameObject param0){ }; return fn; }
		if (!flag)
		{
			UIButton_VoidDelegate_Event target = new UIButton_VoidDelegate_Event(func);
			UIButton.VoidDelegate d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// With flag true and a null self, the wrapper is still built with self, and
			// CallWithSelf is bound.
			UIButton_VoidDelegate_Event target = new UIButton_VoidDelegate_Event(func, self);
			UIButton.VoidDelegate d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_UIButton_VoidDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UIButton.VoidDelegate), L, pos);
	}
	private void Push_UIButton_VoidDelegate(IntPtr L, UIButton.VoidDelegate o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Wraps a Lua function as the EasyTouch TouchCancelHandler. The EasyTouch handlers in this
	/// file all take a single Gesture, so their fallbacks share one shape.
	/// </summary>
	public EasyTouch.TouchCancelHandler HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(LuaFunction func, LuaTable self, bool flag)
	{
		// The fallback ignores the Gesture it receives.
		if (func == null) { EasyTouch.TouchCancelHandler fn = delegate(Gesture param0){ }; return fn; }
		if (!flag)
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(func);
			EasyTouch.TouchCancelHandler d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler_Event(func, self);
			EasyTouch.TouchCancelHandler d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Checks for EasyTouch.TouchCancelHandler specifically. The EasyTouch handlers all have the
	/// same signature, but each is checked against its own delegate type.
	/// </summary>
	private Boolean Check_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchCancelHandler), L, pos);
	}
	private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L, EasyTouch.TouchCancelHandler o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Follows the same scheme for Cancel2FingersHandler, with a new
	/// HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event wrapper built on every call.
	/// </summary>
	public EasyTouch.Cancel2FingersHandler HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { EasyTouch.Cancel2FingersHandler fn = delegate(Gesture param0){ }; return fn; }
		if (!flag)
		{
			HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(func);
			EasyTouch.Cancel2FingersHandler d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler_Event(func, self);
			EasyTouch.Cancel2FingersHandler d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	/// <summary>
	/// Tests the value at pos against Cancel2FingersHandler through the shared TypeChecker call.
	/// </summary>
	private Boolean Check_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(EasyTouch.Cancel2FingersHandler), L, pos);
	}
	private void Push_HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L, EasyTouch.Cancel2FingersHandler o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Follows the same scheme for TouchStartHandler: an empty delegate for a null func, otherwise
	/// a bound Call or CallWithSelf.
	/// </summary>
	public EasyTouch.TouchStartHandler HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { EasyTouch.TouchStartHandler fn = delegate(Gesture param0){ }; return fn; }
		if (!flag)
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(func);
			EasyTouch.TouchStartHandler d = target.Call;
			// Records Call as the wrapper's method, matching the func-only wrapper built just
			// above.
			target.method = d.Method;
			return d;
		}
		else
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler_Event(func, self);
			EasyTouch.TouchStartHandler d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchStartHandler), L, pos);
	}
	private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L, EasyTouch.TouchStartHandler o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Follows the same scheme for TouchDownHandler. Only the wrapper type and the delegate type
	/// differ from the handlers above.
	/// </summary>
	public EasyTouch.TouchDownHandler HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { EasyTouch.TouchDownHandler fn = delegate(Gesture param0){ }; return fn; }
		if (!flag)
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(func);
			EasyTouch.TouchDownHandler d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler_Event(func, self);
			EasyTouch.TouchDownHandler d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
	private Boolean Check_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(EasyTouch.TouchDownHandler), L, pos);
	}
	/// <summary>
	/// Passes a TouchDownHandler to ToLua.Push with L, unchanged.
	/// </summary>
	private void Push_HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L, EasyTouch.TouchDownHandler o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Follows the same scheme for TouchUpHandler. A null func gives an empty Gesture handler, and
	/// otherwise flag selects between the Call and CallWithSelf wrappers.
	/// </summary>
	public EasyTouch.TouchUpHandler HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null) { EasyTouch.TouchUpHandler fn = delegate(Gesture param0){ }; return fn; }
		if (!flag)
		{
			HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(func);
			EasyTouch.TouchUpHandler d = target.Call;
			target.method = d.Method;
			return d;
		}
		else
		{
			// The self-carrying wrapper for TouchUpHandler. Its MethodInfo is recorded right after
			// CallWithSelf is bound, as in every factory in this file.
			HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event target = new HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler_Event(func, self);
			EasyTouch.TouchUpHandler d = target.CallWithSelf;
			target.method = d.Method;
			return d;
		}
	}
}
