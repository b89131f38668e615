/*
 * Relays EasyTouch gestures to Lua. Lua modules register their names for one gesture family
 * through the add and remove methods. Each EasyTouch handler subscribed in OnEnable then calls the
 * function of the same name on every registered module via Util.CallMethod, passing the Gesture
 * along. The lists exist only after Awake, so registration must come after it. The single-finger
 * touch handlers and the long-tap start and end handlers drop multi-finger gestures, and a few
 * handlers also require that the gesture picked this GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using LuaInterface;
using HedgehogTeam.EasyTouch;

public class TouchManager : MonoBehaviour
{
    /// <summary>
    /// This is set in Awake, so it refers to the last TouchManager awakened and is null before any
    /// Awake runs.
    /// </summary>
    public static TouchManager instance;
    /// <summary>
    /// Each list holds Lua module names for one gesture family. The add methods skip names already
    /// present, so each module is called once per event.
    /// </summary>
    List<string> touchEvents;
    List<string> drag2FingersEvents;
    List<string> pinchEvents;
    List<string> longTapEvents;
    List<string> sampleTapEvents;
    private Vector2 gestureMovePos = Vector2.zero;
    private bool canSingleFinger = true;
    private bool startSingFinger;
    /// <summary>
    /// Counts every On_DragStart call, multi-finger ones included, because it is incremented before
    /// the touch-count check.
    /// </summary>
    private int dragIndex;
    void Awake()
    {
        // Add or remove calls made before Awake would find these lists still null.
        touchEvents = new List<string>();
        drag2FingersEvents = new List<string>();
        pinchEvents = new List<string>();
        longTapEvents = new List<string>();
        sampleTapEvents = new List<string>();
        instance = this;
    }
    void Start()
    {
       
    }
    void OnEnable()
    {
        // OnDisable removes the same 18 handlers added here, so a disabled manager forwards
        // nothing and re-enabling does not subscribe a second copy of any handler.
        EasyTouch.On_TouchStart2Fingers += this.On_TouchStart2Fingers;
        EasyTouch.On_Cancel2Fingers += this.On_Cancel2Fingers;
        EasyTouch.On_TouchStart += this.On_TouchStart;
        EasyTouch.On_TouchDown += this.On_TouchDown;
        EasyTouch.On_TouchUp += this.On_TouchUp;
        EasyTouch.On_DragStart += this.On_DragStart;
        EasyTouch.On_Drag += this.On_Drag;
        EasyTouch.On_DragEnd += this.On_DragEnd;
        
        EasyTouch.On_DragStart2Fingers += this.On_DragStart2Fingers;
        EasyTouch.On_Drag2Fingers += this.On_Drag2Fingers;
        EasyTouch.On_DragEnd2Fingers += this.On_DragEnd2Fingers;

        EasyTouch.On_PinchIn += this.On_PinchIn;
        EasyTouch.On_PinchOut += this.On_PinchOut;
        EasyTouch.On_PinchEnd += this.On_PinchEnd;

        EasyTouch.On_SimpleTap += this.On_SimpleTap;

        EasyTouch.On_LongTapStart += this.On_LongTapStart;
        EasyTouch.On_LongTap += this.On_LongTap;
        EasyTouch.On_LongTapEnd += this.On_LongTapEnd;
    }
    void OnDisable()
    {
        EasyTouch.On_TouchStart -= this.On_TouchStart;
        EasyTouch.On_TouchDown -= this.On_TouchDown;
        EasyTouch.On_TouchUp -= this.On_TouchUp;
        EasyTouch.On_DragStart -= this.On_DragStart;
        EasyTouch.On_Drag -= this.On_Drag;
        EasyTouch.On_DragEnd -= this.On_DragEnd;

        EasyTouch.On_TouchStart2Fingers -= this.On_TouchStart2Fingers;
        EasyTouch.On_Cancel2Fingers -= this.On_Cancel2Fingers;
        EasyTouch.On_DragStart2Fingers -= this.On_DragStart2Fingers;
        EasyTouch.On_Drag2Fingers -= this.On_Drag2Fingers;
        EasyTouch.On_DragEnd2Fingers -= this.On_DragEnd2Fingers;

        EasyTouch.On_PinchIn -= this.On_PinchIn;
        EasyTouch.On_PinchOut -= this.On_PinchOut;
        EasyTouch.On_PinchEnd -= this.On_PinchEnd;

        EasyTouch.On_SimpleTap -= this.On_SimpleTap;

        EasyTouch.On_LongTapStart -= this.On_LongTapStart;
        EasyTouch.On_LongTap -= this.On_LongTap;
        EasyTouch.On_LongTapEnd -= this.On_LongTapEnd;
    }
    public void addTouchEventListener(string luaname)
    {
        if (!touchEvents.Contains(luaname))
        {
            touchEvents.Add(luaname);
        }
    }
    /// <summary>
    /// Removing a name that was never added does nothing.
    /// </summary>
    public void removeTouchEventListener(string luaname)
    {
        touchEvents.Remove(luaname);
    }
    /// <summary>
    /// Modules on this list also receive two-finger touch start and cancel, not only the two-finger
    /// drag events.
    /// </summary>
    public void add2FingersEventListener(string luaname)
    {
        if (!drag2FingersEvents.Contains(luaname))
        {
            drag2FingersEvents.Add(luaname);
        }
    }
    public void remove2FingersEventListener(string luaname)
    {
        drag2FingersEvents.Remove(luaname);
    }
    public void addPinchEventListener(string luaname)
    {
        if (!pinchEvents.Contains(luaname))
        {
            pinchEvents.Add(luaname);
        }
    }
    public void removePinchEventListener(string luaname)
    {
        pinchEvents.Remove(luaname);
    }
    public void addLongTapEventListener(string luaname)
    {
        if (!longTapEvents.Contains(luaname))
        {
            longTapEvents.Add(luaname);
        }
    }
    public void removeLongTapEventListener(string luaname)
    {
        longTapEvents.Remove(luaname);
    }
    /// <summary>
    /// These modules receive only On_SimpleTap.
    /// </summary>
    public void addSampleTapEventListener(string luaname)
    {
        if (!sampleTapEvents.Contains(luaname))
        {
            sampleTapEvents.Add(luaname);
        }
    }
    public void removeSampleTapEventListener(string luaname)
    {
        sampleTapEvents.Remove(luaname);
    }

    #region 单指
    public void On_TouchStart(Gesture gesture)
    {
        // Gestures with more than one finger are dropped here, so single-finger listeners only see
        // one-finger touches.
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            // Modules are called in the order they were registered, and each receives the same
            // Gesture.
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_TouchStart", gesture);
            }
        }
    }
    void On_TouchDown(Gesture gesture)
    {
        // Down and Drag events are forwarded only when the gesture picked this GameObject. Start,
        // up, drag start and drag end are forwarded for any target.
        if (gesture.pickedObject != this.gameObject)
        {
            return;
        }
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_TouchDown", gesture);
            }
        }
    }
    void On_TouchUp(Gesture gesture)
    {
        // Touch up is forwarded for any object, even when the matching down was dropped by the
        // picked-object check in On_TouchDown.
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_TouchUp", gesture);
            }
        }
    }
    public void On_DragStart(Gesture gesture)
    {
        dragIndex++;
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_DragStart", gesture);
            }
        }
    }
    void On_Drag(Gesture gesture)
    {
        // Uses the same picked-object check as On_TouchDown.
        if (gesture.pickedObject != this.gameObject)
        {
            return;
        }
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_Drag", gesture);
            }
        }
    }
    void On_DragEnd(Gesture gesture)
    {
        // Drag end is forwarded whatever was picked, unlike On_Drag.
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (touchEvents.Count > 0)
        {
            for (int i = 0; i < touchEvents.Count; i++)
            {
                Util.CallMethod(touchEvents[i], "On_DragEnd", gesture);
            }
        }
    }
    #endregion

    #region 双指

    /// <summary>
    /// Two-finger handlers never check touchCount, because these events only arise from two-finger
    /// gestures.
    /// </summary>
    void On_TouchStart2Fingers(Gesture gesture)
    {
        if (drag2FingersEvents.Count > 0)
        {
            for (int i = 0; i < drag2FingersEvents.Count; i++)
            {
                Util.CallMethod(drag2FingersEvents[i], "On_TouchStart2Fingers", gesture);
            }
        }
    }
    void On_Cancel2Fingers(Gesture gesture)
    {
        if (drag2FingersEvents.Count > 0)
        {
            for (int i = 0; i < drag2FingersEvents.Count; i++)
            {
                Util.CallMethod(drag2FingersEvents[i], "On_Cancel2Fingers", gesture);
            }
        }
    }
    void On_DragStart2Fingers(Gesture gesture)
    {
        if (drag2FingersEvents.Count > 0)
        {
            for (int i = 0; i < drag2FingersEvents.Count; i++)
            {
                Util.CallMethod(drag2FingersEvents[i], "On_DragStart2Fingers", gesture);
            }
        }
    }
    void On_Drag2Fingers(Gesture gesture)
    {
        // The two-finger drag is the only two-finger event that requires this GameObject to be
        // picked.
        if (gesture.pickedObject != this.gameObject)
        {
            return;
        }
        if (drag2FingersEvents.Count > 0)
        {
            for (int i = 0; i < drag2FingersEvents.Count; i++)
            {
                Util.CallMethod(drag2FingersEvents[i], "On_Drag2Fingers", gesture);
            }
        }
    }
    void On_DragEnd2Fingers(Gesture gesture)
    {
        if (drag2FingersEvents.Count > 0)
        {
            for (int i = 0; i < drag2FingersEvents.Count; i++)
            {
                Util.CallMethod(drag2FingersEvents[i], "On_DragEnd2Fingers", gesture);
            }
        }
    }
    #endregion
    #region 捏合
    /// <summary>
    /// Pinch events are forwarded without any touch-count or picked-object filter.
    /// </summary>
    void On_PinchIn(Gesture gesture)
    { 
        if (pinchEvents.Count > 0)
        {
            for (int i = 0; i < pinchEvents.Count; i++)
            {
                Util.CallMethod(pinchEvents[i], "On_PinchIn", gesture);
            }
        }
    }
    void On_PinchOut(Gesture gesture)
    {      
        if (pinchEvents.Count > 0)
        {
            for (int i = 0; i < pinchEvents.Count; i++)
            {
                Util.CallMethod(pinchEvents[i], "On_PinchOut", gesture);
            }
        }
    }
    void On_PinchEnd(Gesture gesture)
    {
        if (pinchEvents.Count > 0)
        {
            for (int i = 0; i < pinchEvents.Count; i++)
            {
                Util.CallMethod(pinchEvents[i], "On_PinchEnd", gesture);
            }
        }
    }
    #endregion
    #region 长按

    public void On_LongTapStart(Gesture gesture)
    {
        // Long-tap start and end drop multi-finger gestures, but On_LongTap below forwards every
        // update whatever the touchCount.
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (longTapEvents.Count > 0)
        {
            for (int i = 0; i < longTapEvents.Count; i++)
            {
                Util.CallMethod(longTapEvents[i], "On_LongTapStart", gesture);
            }
        }
    }
    void On_LongTap(Gesture gesture)
    {
        if (longTapEvents.Count > 0)
        {
            for (int i = 0; i < longTapEvents.Count; i++)
            {
                Util.CallMethod(longTapEvents[i], "On_LongTap", gesture);
            }
        }
    }
    void On_LongTapEnd(Gesture gesture)
    {
        if (gesture.touchCount > 1)
        {
            return;
        }
        if (longTapEvents.Count > 0)
        {
            for (int i = 0; i < longTapEvents.Count; i++)
            {
                Util.CallMethod(longTapEvents[i], "On_LongTapEnd", gesture);
            }
        }
    }
    #endregion

    #region 点击
    public void On_DoubleTap(Gesture gesture)
    {
            
    }
    /// <summary>
    /// Taps are forwarded without any touch-count or picked-object check.
    /// </summary>
    void On_SimpleTap(Gesture gesture)
    {
        if (sampleTapEvents.Count > 0)
        {
            for (int i = 0; i < sampleTapEvents.Count; i++)
            {
                Util.CallMethod(sampleTapEvents[i], "On_SimpleTap", gesture);
            }
        }
    }
    #endregion
}
