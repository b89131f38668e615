using System;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void ButtonClickPressAndReleaseReachLua()
    {
        using Host h = new Host();
        GameObject go = new GameObject("Button", typeof(UIButton));
        h.lua["button"] = go;
        h.Run(@"
            log = {}
            local function record(what) return function(go) assert(go == button); log[#log + 1] = what end end
            LuaFuncUtil.AddUIButtonOnclick(button, record('click'))
            LuaFuncUtil.AddUIButtonOnPress(button, record('press'))
            LuaFuncUtil.AddUIButtonOnRelease(button, record('release'))");
        UIButton ui = go.GetComponent<UIButton>();
        PointerEventData data = new PointerEventData();
        ui.OnPointerDown(data);
        ui.OnPointerUp(data);
        ui.OnPointerClick(data);
        // Passing nil removes the click callback, so the later click must leave the log alone. The
        // expected text then holds a single click, after press and release, in the order the
        // handlers ran.
        h.Run("LuaFuncUtil.AddUIButtonOnclick(button, nil)");
        ui.OnPointerClick(data);
        Assert.Equal("press release click", h.Eval("table.concat(log, ' ')"));
    }

    [Fact]
    public void JoystickEventsReachLua()
    {
        using Host h = new Host();
        GameObject go = new GameObject("Stick", typeof(ETCJoystickEvent));
        h.lua["stick"] = go;
        h.Run(@"
            log = {}
            LuaFuncUtil.AddJoystickEventOnMove(stick, function(go, v)
              assert(go == stick)
              log[#log + 1] = ('move %.1f %.1f'):format(v.x, v.y)
            end)
            LuaFuncUtil.AddJoystickEventOnMoveSpeed(stick, function(go, v) log[#log + 1] = ('speed %.1f'):format(v.y) end)
            LuaFuncUtil.AddJoystickEventOnDownRight(stick, function(go) log[#log + 1] = 'down right' end)
            LuaFuncUtil.AddJoystickEventOnPressUp(stick, function(go) log[#log + 1] = 'press up' end)");
        ETCJoystickEvent joy = go.GetComponent<ETCJoystickEvent>();
        // '%.1f' turns 0.5 and -1 into "move 0.5 -1.0". The speed callback logs only the y part,
        // 2.0.
        joy.JoyMove(new Vector2(0.5f, -1f));
        joy.JoyMoveSpeed(new Vector2(0f, 2f));
        joy.JoyDownRight();
        joy.JoyPressUp();
        // These three events have no Lua callback, so they must neither throw nor add to the four
        // entries in the log.
        joy.JoyMoveStart();
        joy.JoyDownLeft();
        joy.JoyPressDown();
        Assert.Equal("move 0.5 -1.0,speed 2.0,down right,press up", h.Eval("table.concat(log, ',')"));
    }

    [Fact]
    public void TriggerEnterAndExitReachLua()
    {
        using Host h = new Host();
        GameObject hero = new GameObject("Hero", typeof(CollectibleDetector));
        Collider2D coin = new GameObject("Coin").AddComponent<BoxCollider2D>();
        h.lua["hero"] = hero;
        h.lua["coin"] = coin;
        h.Run(@"
            log = {}
            LuaFuncUtil.AddBoxOnTriggerEnter2D(hero, function(go, other) assert(go == hero and other == coin); log[#log + 1] = 'enter' end)
            LuaFuncUtil.AddBoxOnTriggerExit2D(hero, function(go, other) assert(go == hero and other == coin); log[#log + 1] = 'exit' end)");
        // SendMessage stands in for the physics engine's trigger calls. The collider itself is
        // passed, and Lua checks it against the coin.
        hero.SendMessage("OnTriggerEnter2D", coin);
        hero.SendMessage("OnTriggerExit2D", coin);
        Assert.Equal("enter exit", h.Eval("table.concat(log, ' ')"));
    }

    [Fact]
    public void FlickerPulsesUntilStopped()
    {
        using Host h = new Host();
        GameObject star = new GameObject("Star", typeof(FlickerObj));
        h.lua["star"] = star;
        float low = float.MaxValue, high = float.MinValue;
        // Keeps the smallest and largest x scale seen over three seconds. The exact asserts need
        // the pulse to land on 1.2 and 0.8 at its ends.
        h.Step(3f, () =>
        {
            low = Math.Min(low, star.transform.localScale.x);
            high = Math.Max(high, star.transform.localScale.x);
        });
        Assert.Equal(1.2f, high);
        Assert.Equal(0.8f, low);
        h.Run("LuaFuncUtil.StopFlicker(star)");
        h.Step(1f);
        // One second after StopFlicker the scale is exactly one again. After StartFlicker it
        // pulses once more, so x ends between 1.1 and 1.2.
        Assert.Equal(Vector3.one, star.transform.localScale);
        h.Run("LuaFuncUtil.StartFlicker(star)");
        h.Step(1f);
        Assert.InRange(star.transform.localScale.x, 1.1f, 1.2f);
    }

    [Fact]
    public void ArrowBobsAroundItsBaseWithoutDrifting()
    {
        using Host h = new Host();
        GameObject arrow = new GameObject("Arrow");
        arrow.transform.localPosition = new Vector3(0f, 100f, 0f);
        arrow.AddComponent<ArrowAnim>();
        // AddComponent on an active object runs Awake and OnEnable at once, so the arrow already
        // sits 10 above its base of 100.
        Assert.Equal(110f, arrow.transform.localPosition.y);
        float low = float.MaxValue, high = float.MinValue;
        Action track = () =>
        {
            low = Math.Min(low, arrow.transform.localPosition.y);
            high = Math.Max(high, arrow.transform.localPosition.y);
        };
        h.Step(3.2f, track);
        // Switching off and on must put the arrow back at 110. Across both runs it must stay
        // within 100 to 120, with no drift from a moved base.
        arrow.SetActive(false);
        arrow.SetActive(true);
        Assert.Equal(110f, arrow.transform.localPosition.y);
        h.Step(3.2f, track);
        Assert.Equal(120f, high);
        Assert.Equal(100f, low);
    }

    [Fact]
    public void DelayedHideRunsLuaThenHidesButNotWhenHiddenEarly()
    {
        using Host h = new Host();
        GameObject toast = new GameObject("Toast");
        // The object is inactive when DelayDisable is added, so its Awake and OnEnable wait for
        // the SetActive(true) below, where the delay starts.
        toast.SetActive(false);
        toast.AddComponent<DelayDisable>();
        h.lua["toast"] = toast;
        h.Run("hidden = 0 LuaFuncUtil.AddDelayDisableCallBack(toast, function(go) assert(go == toast); hidden = hidden + 1 end, 1)");
        toast.SetActive(true);
        h.Step(0.9f);
        Assert.True(toast.activeSelf);
        Assert.Equal(0L, h.lua["hidden"]);
        // 0.9 plus 0.2 passes the delay of 1, so the object is hidden and the callback has run
        // once.
        h.Step(0.2f);
        Assert.False(toast.activeSelf);
        Assert.Equal(1L, h.lua["hidden"]);

        toast.SetActive(true);
        h.Step(0.5f);
        // Hidden by hand halfway through the delay, the object must not get the pending hide
        // later, so the count stays at one.
        toast.SetActive(false);
        h.Step(1f);
        Assert.Equal(1L, h.lua["hidden"]);
    }

    [Fact]
    public void ScrollGridHandsRecycledItemsToLua()
    {
        using Host h = new Host();
        GameObject list = new GameObject("List", typeof(RectTransform), typeof(ScrollRect));
        GameObject content = new GameObject("Content", typeof(RectTransform));
        content.transform.SetParent(list.transform);
        for (int i = 0; i < 3; i++)
            new GameObject("Item" + i, typeof(RectTransform)).transform.SetParent(content.transform);
        // The grid is added after the three items exist, so it finds them under the content.
        content.AddComponent<InfinityGridLayoutGroup>();
        h.lua["content"] = content;
        // Registering reports all three items at once. tostring gives "name (type)", and its first
        // five characters are the item name, such as "Item0".
        h.Run("log = {} LuaFuncUtil.AddScrollRectCallback(content, function(item, index) log[#log + 1] = tostring(item):sub(1, 5) .. '=' .. index end)");
        Assert.Equal("Item0=0 Item1=1 Item2=2", h.Eval("table.concat(log, ' ')"));

        h.Run("log = {}");
        ((RectTransform)content.transform).anchoredPosition = new Vector2(0f, 250f);
        list.GetComponent<ScrollRect>().onValueChanged.Invoke(new Vector2(0f, 0.5f));
        Assert.Equal("Item0=3 Item1=4", h.Eval("table.concat(log, ' ')"));
        Assert.Equal(new Vector3(0f, -300f, 0f), content.transform.GetChild(0).localPosition);

        h.Run("log = {}");
        ((RectTransform)content.transform).anchoredPosition = Vector2.zero;
        list.GetComponent<ScrollRect>().onValueChanged.Invoke(Vector2.zero);
        Assert.Equal("Item0=0 Item1=1", h.Eval("table.concat(log, ' ')"));
    }

    [Fact]
    public void InputEndEditPassesTheText()
    {
        using Host h = new Host();
        GameObject input = new GameObject("Name", typeof(InputField));
        h.lua["input"] = input;
        h.Run("LuaFuncUtil.SetInputEndEditListener(input, function(text) entered = text end)");
        // Non-ASCII text must pass through Lua unchanged.
        input.GetComponent<InputField>().onEndEdit.Invoke("勇者Kai");
        Assert.Equal("勇者Kai", h.lua["entered"]);
    }

    [Fact]
    public void SpineEventReachesLuaOnlyByName()
    {
        using Host h = new Host();
        GameObject dragon = new GameObject("Dragon", typeof(SkeletonGraphic));
        h.lua["dragon"] = dragon;
        h.Run("fired = 0 LuaFuncUtil.AddSkeletonGraphicEvent(dragon, function() fired = fired + 1 end, 'fire')");
        Spine.AnimationState state = dragon.GetComponent<SkeletonGraphic>().AnimationState;
        // The callback is bound to "fire" only, so "walk" leaves the count at 0.
        state.Event(new Spine.TrackEntry(), new Spine.Event(0f, new Spine.EventData("walk")));
        state.Event(new Spine.TrackEntry(), new Spine.Event(0f, new Spine.EventData("fire")));
        Assert.Equal(1L, h.lua["fired"]);
    }

    /// <summary>
    /// Builds a 1 by 1 box collider centred at (x, 0) on the given layer, deactivated afterwards
    /// when asked so that the queries skip it.
    /// </summary>
    static Collider2D Solid(string name, int layer, float x, bool active = true)
    {
        GameObject go = new GameObject(name, typeof(BoxCollider2D)) { layer = layer };
        go.transform.position = new Vector3(x, 0f, 0f);
        go.SetActive(active);
        return go.GetComponent<Collider2D>();
    }

    [Fact]
    public void PhysicsQueriesAnswerFromCollidersInRangeAndOnTheMask()
    {
        using Host h = new Host();
        Collider2D near = Solid("Near", 9, 1.5f);
        Solid("Far", 9, 6f);
        Solid("OffMask", 3, 1f);
        Solid("Hidden", 10, 0f, false);
        h.lua["near"] = near;
        // The mask keeps layers 9 and 10, which leaves out OffMask and the inactive Hidden. Near
        // spans x 1 to 2, 1 from the origin, so radius 1 finds it alone. Far spans 5.5 to 6.5, so
        // radius 9 adds it, and a buffer of one keeps only the first. Element 0 of the result is
        // the count and element 1 the buffer.
        h.Run(@"
            local mask = 2^9 | 2^10
            local found = LuaFuncUtil.GetOverlapCircle(4, { x = 0, y = 0, z = 0 }, 1, mask)
            assert(found.Length == 2 and found[0] == 1 and found[1][0] == near and found[1][1] == nil, found[0])
            assert(LuaFuncUtil.GetOverlapCircle(4, { x = 0, y = 0, z = 0 }, 9, mask)[0] == 2)
            assert(LuaFuncUtil.GetOverlapCircle(1, { x = 0, y = 0, z = 0 }, 9, mask)[0] == 1)
            function cast(dx, dy) return LuaFuncUtil.GetBox({ x = 0, y = 0 }, { x = 1, y = 1 }, 0, { x = dx, y = dy }, 20, mask) end");
        // Moving along +x, the 1 by 1 box reaches Near's edge at x 1, less its half width, after
        // 0.5. It would reach Far only after 5.
        RaycastHit2D hit = h.lua.GetFunction("cast").Invoke<RaycastHit2D>(1, 0);
        Assert.Same(near, hit.collider);
        Assert.Equal(0.5f, hit.distance, 4);
        // Moving along +y, the box's x range of -0.5 to 0.5 meets no collider, so the hit is the
        // default one, with no collider.
        Assert.Null(h.lua.GetFunction("cast").Invoke<RaycastHit2D>(0, 1).collider);
    }

    [Fact]
    public void ParticleShakeAndSpriteHelpers()
    {
        using Host h = new Host();
        GameObject cam = new GameObject("Cam");
        cam.transform.localPosition = new Vector3(1f, 2f, 3f);
        ParticleSystem sparks = new GameObject("Sparks").AddComponent<ParticleSystem>();
        Texture2D texture = new Texture2D(128, 128);
        h.lua["cam"] = cam.transform;
        h.lua["sparks"] = sparks;
        h.lua["texture"] = texture;
        h.Run(@"
            LuaFuncUtil.SetParticleRotation(sparks, 90)
            LuaFuncUtil.DOShakePosition(cam, 1, { x = 1, y = 1, z = 0 }, 10, 90, false, false)
            sprite = LuaFuncUtil.SpriteCreate(texture, 64, 32)");
        // 90 from Lua comes out as -1.5708, minus 90 degrees in radians.
        Assert.Equal(-1.5708f, sparks.main.startRotation.constant, 4);
        Sprite sprite = (Sprite)h.lua["sprite"];
        Assert.Same(texture, sprite.texture);
        Assert.Equal("(x:0.00, y:0.00, width:64.00, height:32.00)", sprite.rect.ToString());
        // The sprite covers the 64 by 32 rectangle from the origin, with its pivot at the centre,
        // 32 by 16.
        Assert.Equal(new Vector2(32f, 16f), sprite.pivot);
        bool moved = false;
        // The camera must move at some sample during the one-second shake, and after 1.1 seconds
        // in all it must be back exactly at its start.
        h.Step(0.9f, () => moved |= cam.transform.localPosition != new Vector3(1f, 2f, 3f));
        Assert.True(moved);
        h.Step(0.2f);
        Assert.Equal(new Vector3(1f, 2f, 3f), cam.transform.localPosition);
    }

    [Fact]
    public void SpineAtlasRegionKeepsItsAtlasFieldName()
    {
        // The constructor's argument is kept as the field name, and with no argument the name is
        // empty.
        Assert.Equal("atlasAsset", new SpineAtlasRegion("atlasAsset").atlasAssetField);
        Assert.Equal("", new SpineAtlasRegion().atlasAssetField);
    }
}
