// Stand-in for the EasyTouch touch input plug-in (HedgehogTeam.EasyTouch), a device that is not
// rebuilt: each gesture is a static delegate field that listeners add to and the host raises.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public int touchCount;
        public GameObject pickedObject;
    }

    public class EasyTouch
    {
        public delegate void TouchCancelHandler(Gesture gesture);
        public delegate void Cancel2FingersHandler(Gesture gesture);
        public delegate void TouchStartHandler(Gesture gesture);
        public delegate void TouchDownHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);
        public delegate void TouchStart2FingersHandler(Gesture gesture);
        public delegate void DragStartHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void DragStart2FingersHandler(Gesture gesture);
        public delegate void Drag2FingersHandler(Gesture gesture);
        public delegate void DragEnd2FingersHandler(Gesture gesture);
        public delegate void PinchInHandler(Gesture gesture);
        public delegate void PinchOutHandler(Gesture gesture);
        public delegate void PinchEndHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void LongTapStartHandler(Gesture gesture);
        public delegate void LongTapHandler(Gesture gesture);
        public delegate void LongTapEndHandler(Gesture gesture);

        /// <summary>
        /// Plain static delegate fields, where EasyTouch declares these as static events, so code
        /// outside this class can assign, clear or invoke them directly; nothing in this stub
        /// raises them.
        /// </summary>
        public static TouchStart2FingersHandler On_TouchStart2Fingers;
        public static Cancel2FingersHandler On_Cancel2Fingers;
        public static TouchStartHandler On_TouchStart;
        public static TouchDownHandler On_TouchDown;
        public static TouchUpHandler On_TouchUp;
        public static DragStartHandler On_DragStart;
        public static DragHandler On_Drag;
        public static DragEndHandler On_DragEnd;
        public static DragStart2FingersHandler On_DragStart2Fingers;
        public static Drag2FingersHandler On_Drag2Fingers;
        public static DragEnd2FingersHandler On_DragEnd2Fingers;
        public static PinchInHandler On_PinchIn;
        public static PinchOutHandler On_PinchOut;
        public static PinchEndHandler On_PinchEnd;
        public static SimpleTapHandler On_SimpleTap;
        public static LongTapStartHandler On_LongTapStart;
        public static LongTapHandler On_LongTap;
        public static LongTapEndHandler On_LongTapEnd;
    }
}
