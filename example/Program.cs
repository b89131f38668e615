// The host's part, which Unity and the game's Lua framework play in the game: it creates the Lua
// state and binds the wraps, runs main.lua, builds a scene with a GameObject for each component,
// then plays four seconds of frames, delivering input, engine and SDK events along the way.
using System;
using System.IO;
using DG.Tweening;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using Polymer;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Seconds per simulated frame, given to both Engine.Step and DOTween.ManualUpdate; the loop's
    /// 120 frames make 120 × 1/30 = 4 seconds.
    /// </summary>
    const float Frame = 1f / 30f;

    public static void Main()
    {
        using LuaState lua = new LuaState();
        // Binding comes first so the wraps exist when main.lua runs, and DelegateFactory.Init
        // registers the delegate factories before any Lua code runs.
        LuaBinder.Bind(lua);
        DelegateFactory.Init();
        lua.DoString(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "main.lua")), "main.lua");

        GameObject button = new GameObject("StartButton", typeof(RectTransform), typeof(UIButton));
        GameObject joystick = new GameObject("Joystick", typeof(ETCJoystickEvent));
        GameObject hero = new GameObject("Hero", typeof(CollectibleDetector));
        // Coin, Rock and Cloud are bodies with box colliders on layers 9, 10 and 0. Only the coin
        // is kept, because its collider goes to the hero in the trigger messages at frames 15 and
        // 27.
        GameObject coin = Solid("Coin", 9, new Vector3(2f, 0f, 0f));
        Solid("Rock", 10, new Vector3(6f, 0.5f, 0f));
        Solid("Cloud", 0, new Vector3(1f, 1f, 0f));
        GameObject arrow = new GameObject("Arrow", typeof(ArrowAnim));
        GameObject star = new GameObject("Star", typeof(FlickerObj));
        // Toast starts inactive and is switched on only at the end of setup, after Main.Start; the
        // loop then records when it first goes inactive again.
        GameObject toast = new GameObject("Toast");
        toast.SetActive(false);
        toast.AddComponent<DelayDisable>();
        GameObject list = new GameObject("List", typeof(RectTransform), typeof(ScrollRect));
        GameObject content = new GameObject("Content", typeof(RectTransform));
        // Content is parented under List before the grid layout is added at 43, because the
        // layout's OnEnable takes the ScrollRect from its parent and subscribes to it.
        content.transform.SetParent(list.transform);
        // These four children are the pool the grid recycles. With one column, the unscrolled list
        // shows data indexes 0 to 3 on children 0 to 3.
        for (int i = 0; i < 4; i++)
            new GameObject("Item" + i, typeof(RectTransform)).transform.SetParent(content.transform);
        content.AddComponent<InfinityGridLayoutGroup>().cellSize = new Vector2(300f, 80f);
        GameObject input = new GameObject("NameInput", typeof(InputField));
        GameObject dragon = new GameObject("Dragon", typeof(SkeletonGraphic));
        GameObject touchLayer = new GameObject("TouchLayer", typeof(TouchManager));
        GameObject sparks = new GameObject("Sparks", typeof(ParticleSystem));
        GameObject camera = new GameObject("MainCamera", typeof(Camera));
        GameObject title = new GameObject("Title", typeof(Image));
        title.SetActive(false);
        title.AddComponent<ImageUtils>().imageName = "title_logo";
        title.SetActive(true);

        // Each Scene entry is set before Main.Start is called. Arrow and sparks go in as
        // components and the camera as its Transform, not as GameObjects.
        lua["Scene.button"] = button;
        lua["Scene.joystick"] = joystick;
        lua["Scene.hero"] = hero;
        lua["Scene.toast"] = toast;
        lua["Scene.content"] = content;
        lua["Scene.input"] = input;
        lua["Scene.dragon"] = dragon;
        lua["Scene.arrow"] = arrow.GetComponent<ArrowAnim>();
        lua["Scene.star"] = star;
        lua["Scene.sparks"] = sparks.GetComponent<ParticleSystem>();
        lua["Scene.camera"] = camera.transform;
        lua["Scene.texture"] = new Texture2D(128, 128);
        lua["Scene.words"] = new TextAsset("Héros, 勇者");
        lua.GetFunction("Main.Start").Call();
        TouchManager.instance.addTouchEventListener("Gestures");
        TouchManager.instance.addSampleTapEventListener("Gestures");
        TouchManager.instance.addLongTapEventListener("Gestures");
        TouchManager.instance.addPinchEventListener("Gestures");
        TouchManager.instance.add2FingersEventListener("Gestures");
        toast.SetActive(true);
        UPSDK.UPSDKInitFinishedCallback(true, "init ok");

        // A one-finger and a two-finger gesture on the touch layer, reused for every EasyTouch
        // event sent at frame 18.
        Gesture tap = new Gesture { touchCount = 1, pickedObject = touchLayer };
        Gesture pinch = new Gesture { touchCount = 2, pickedObject = touchLayer };
        // Extremes start at opposite ends of the float range, so the first sample replaces them.
        float arrowLow = float.MaxValue, arrowHigh = float.MinValue, starLow = float.MaxValue, starHigh = float.MinValue;
        float toastHidden = -1f;
        Vector3 cameraStart = camera.transform.localPosition;
        RaycastHit2D hit = default;
        for (int frame = 1; frame <= 120; frame++)
        {
            // Both clocks move on before the frame's events. A tween created by an event therefore
            // takes its first step on the next frame, because a Tweener begins only on its first
            // Advance.
            Engine.Step(Frame);
            DOTween.ManualUpdate(Frame, Frame);
            switch (frame)
            {
                // The sequence is down, up, then click, in the order of a real press. Each event
                // reaches Lua only if a function was added for it on UIButton.
                case 6:
                    PointerEventData pointer = new PointerEventData();
                    UIButton ui = button.GetComponent<UIButton>();
                    ui.OnPointerDown(pointer);
                    ui.OnPointerUp(pointer);
                    ui.OnPointerClick(pointer);
                    break;
                case 9:
                    ETCJoystickEvent stick = joystick.GetComponent<ETCJoystickEvent>();
                    stick.JoyMove(new Vector2(0.6f, -0.8f));
                    stick.JoyDownUp();
                    stick.JoyPressLeft();
                    break;
                // The hero gets the coin's collider as a trigger enter here and the matching exit
                // at frame 27, twelve frames (0.4 s) later.
                case 15:
                    hero.SendMessage("OnTriggerEnter2D", coin.GetComponent<Collider2D>());
                    break;
                case 18:
                    EasyTouch.On_TouchStart(tap);
                    EasyTouch.On_SimpleTap(tap);
                    EasyTouch.On_TouchUp(tap);
                    EasyTouch.On_LongTapStart(tap);
                    EasyTouch.On_LongTap(tap);
                    EasyTouch.On_LongTapEnd(tap);
                    EasyTouch.On_PinchIn(pinch);
                    EasyTouch.On_PinchEnd(pinch);
                    EasyTouch.On_DragStart2Fingers(pinch);
                    EasyTouch.On_DragEnd2Fingers(pinch);
                    break;
                case 27:
                    hero.SendMessage("OnTriggerExit2D", coin.GetComponent<Collider2D>());
                    break;
                // The grid reads the content's anchoredPosition, not the value passed to the
                // listener, so the position is set first. With y = 250 and 80-unit rows, floor(250
                // / 80) = 3 makes 3 the first index. Children 0 to 3 then take indexes 4, 5, 6 and
                // 3. Each child whose index changed moves to its cell (child 0 to y = -320) and is
                // handed to Lua if a callback is set.
                case 30:
                    ((RectTransform)content.transform).anchoredPosition = new Vector2(0f, 250f);
                    list.GetComponent<ScrollRect>().onValueChanged.Invoke(new Vector2(0f, 0.5f));
                    break;
                case 36:
                    input.GetComponent<InputField>().onEndEdit.Invoke("勇者Kai");
                    break;
                case 42:
                    SkeletonGraphic skeleton = dragon.GetComponent<SkeletonGraphic>();
                    skeleton.AnimationState.Event(new Spine.TrackEntry(), new Spine.Event(1.3f, new Spine.EventData("step")));
                    skeleton.AnimationState.Event(new Spine.TrackEntry(), new Spine.Event(1.4f, new Spine.EventData("fire")));
                    break;
                case 48:
                    UPSDK.UPRewardDidGivenCallback("level_end", "100 coins");
                    break;
                // Main.Query's result is kept for the final report of the collider hit and its
                // distance.
                case 60:
                    hit = lua.GetFunction("Main.Query").Invoke<RaycastHit2D>();
                    break;
                case 90:
                    lua.GetFunction("Main.Calm").Call();
                    break;
            }
            // Star scale is sampled only before frame 90, when Main.Calm runs, so the range covers
            // frames 1 to 89 and the final scale is printed separately. Arrow samples cover all
            // 120 frames.
            if (frame < 90)
            {
                starLow = Math.Min(starLow, star.transform.localScale.x);
                starHigh = Math.Max(starHigh, star.transform.localScale.x);
            }
            arrowLow = Math.Min(arrowLow, arrow.transform.localPosition.y);
            arrowHigh = Math.Max(arrowHigh, arrow.transform.localPosition.y);
            // This takes Time.time at the first frame the toast is inactive. It stays -1 if the
            // toast never goes inactive after being switched on.
            if (toastHidden < 0f && !toast.activeSelf)
                toastHidden = Time.time;
        }

        Sprite sprite = (Sprite)lua["Main.sprite"];
        Console.WriteLine("host: arrow bobbed between y {0:F2} and {1:F2}", arrowLow, arrowHigh);
        Console.WriteLine("host: star pulsed between scale {0:F2} and {1:F2}, {2:F2} after StopFlicker", starLow, starHigh, star.transform.localScale.x);
        Console.WriteLine("host: toast hidden at {0:F2} s", toastHidden);
        Console.WriteLine("host: box cast from the hero hits {0} at distance {1:F2}", hit.collider, hit.distance);
        Console.WriteLine("host: sparks start rotation {0:F4} rad", sparks.GetComponent<ParticleSystem>().main.startRotation.constant);
        Console.WriteLine("host: sprite rect {0}, pivot {1}", sprite.rect, sprite.pivot);
        Console.WriteLine("host: camera shook and came back to {0} (started at {1})", camera.transform.localPosition, cameraStart);
    }

    /// <summary>
    /// Creates a GameObject with a BoxCollider2D, sets its layer and places it at a world position.
    /// With no parent, that position is also its local one.
    /// </summary>
    static GameObject Solid(string name, int layer, Vector3 position)
    {
        GameObject go = new GameObject(name, typeof(BoxCollider2D));
        go.layer = layer;
        go.transform.position = position;
        return go;
    }
}
