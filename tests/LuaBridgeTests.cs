/*
 * Exercises the bridge between Lua and the game's C# types. Each test creates a Host, whose
 * constructor resets the engine and binds the wrapped types into a new Lua state. It then runs Lua
 * chunks that either call into C# or register Lua functions for C# to call later. A failing Lua
 * assert comes back from Host.Run as a LuaException; other results are read back with Host.Eval or
 * the state's indexer. The gesture tests share the GestureModule chunk, and the order of its
 * global seen list records the order in which C# delivered events.
 */
using System.Reflection;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using Polymer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LuaBridgeTests
{
    [Fact]
    public void LuaCallsLuaFuncUtilThroughTheWrap()
    {
        using Host h = new Host();
        // The expected length of 6 is the UTF-8 byte count of 'héros', not its five characters,
        // because é takes two bytes. The TextAsset goes in as a global so Lua can pass it to
        // EncodingUTF8.
        h.lua["words"] = new TextAsset("héros");
        // Fifty draws check that GetRandomInt returns a Lua integer from 1 up to but excluding 4.
        // The layer values are compared as exact numbers, and GetClosestVal only has to be above
        // 3.4e38.
        h.Run(@"
            for i = 1, 50 do
              local n = LuaFuncUtil.GetRandomInt(1, 4)
              assert(math.type(n) == 'integer' and n >= 1 and n < 4)
            end
            assert(LuaFuncUtil.GetCharLen('héros') == 6)
            assert(LuaFuncUtil.EncodingUTF8(words) == 'héros')
            assert(tostring(LuaFuncUtil.CreateRect(1, 2, 3, 4)) == '(x:1.00, y:2.00, width:3.00, height:4.00)')
            assert(LuaFuncUtil.GetClosestVal() > 3.4e38)
            assert(LuaFuncUtil.GetLayerInt() == -2146959872)
            assert(LuaFuncUtil.GetColliderLayerInt() == 130560)
            assert(tostring(LuaFuncUtil.New()) == 'LuaFuncUtil')");
    }

    [Fact]
    public void WrongArgumentsRaiseLuaErrorsWithTheMessage()
    {
        using Host h = new Host();
        // This GameObject has no UIButton, so AddUIButtonOnclick with a valid function fails
        // inside C#, and that exception's message reaches pcall as the Lua error text.
        h.lua["plain"] = new GameObject("Plain");
        // The helper searches with find(expected, 1, true), a plain search, so the parentheses and
        // '#' in the messages are not read as Lua patterns. Each case covers one failure kind:
        // wrong argument count, wrong type at a given position, nil where a boolean is required, a
        // constructor given arguments, and an unknown static member.
        h.Run(@"
            local function fails(expected, f, ...)
              local ok, message = pcall(f, ...)
              assert(not ok and message:find(expected, 1, true), message)
            end
            fails(""no overload for method takes '1' arguments"", LuaFuncUtil.GetRandomInt, 1)
            fails('bad argument #3 (number expected, got string)', LuaFuncUtil.CreateRect, 1, 2, 'x', 4)
            fails('bad argument #1 (UnityEngine.GameObject expected, got number)', LuaFuncUtil.StartFlicker, 5)
            fails('bad argument #2 (function expected, got table)', LuaFuncUtil.AddUIButtonOnclick, plain, {})
            fails('Object reference not set', LuaFuncUtil.AddUIButtonOnclick, plain, print)
            fails('bad argument #6 (boolean expected, got nil)', LuaFuncUtil.DOShakePosition, nil, 1, {}, 1, 1, nil, true)
            fails('invalid arguments to ctor method: LuaFuncUtil.New', LuaFuncUtil.New, 1)
            fails('field or property Missing does not exist', function() return LuaFuncUtil.Missing end)");
        // Errors raised outside pcall surface from DoString as LuaException, whether they are
        // runtime errors or syntax errors.
        Assert.Throws<LuaException>(() => h.Run("error('boom')"));
        Assert.Throws<LuaException>(() => h.Run("this is not lua"));
    }

    [Fact]
    public void LuaErrorInACallbackReachesCSharpAsLuaException()
    {
        using Host h = new Host();
        // The button component is added when the object is created, so the handler registered from
        // Lua is attached. A simulated click runs the Lua function, and its error propagates out
        // of OnPointerClick.
        GameObject go = new GameObject("Button", typeof(UIButton));
        h.lua["button"] = go;
        h.Run("LuaFuncUtil.AddUIButtonOnclick(button, function() error('broken handler') end)");
        LuaException e = Assert.Throws<LuaException>(() => go.GetComponent<UIButton>().OnPointerClick(new PointerEventData()));
        Assert.Contains("broken handler", e.Message);
    }

    [Fact]
    public void LuaReadsAndSetsArrowAnim()
    {
        using Host h = new Host();
        // The same component is bound under two names, so the a == sameA check shows that equality
        // follows the underlying object. The tostring check expects Unity's "name (Type)" form.
        ArrowAnim a = new GameObject("A").AddComponent<ArrowAnim>();
        h.lua["a"] = a;
        h.lua["sameA"] = a;
        h.lua["b"] = new GameObject("B").AddComponent<ArrowAnim>();
        // The defaults of 10 and 1.6 come from the component itself. Assigning 2.7 reads back in
        // C# as 2, so the fraction is dropped when it is written to moveDetalY.
        h.Run(@"
            assert(a.moveDetalY == 10 and math.abs(a.moveSpeed - 1.6) < 1e-6)
            a.moveDetalY = 2.7
            a.moveSpeed = 2
            assert(a == sameA and a ~= b and tostring(a) == 'A (ArrowAnim)')
            local ok, message = pcall(function() a.moveSpeed = 'fast' end)
            assert(not ok and message:find('number expected'))
            assert(not pcall(function() a.missing = 1 end))");
        Assert.Equal(2, a.moveDetalY);
        Assert.Equal(2f, a.moveSpeed);
    }

    [Fact]
    public void AdCallbacksSetFromLuaAreFiredBySdk()
    {
        using Host h = new Host();
        // Each callback is set from Lua and read back as the identical function, which shows the
        // bridge returns the Lua function rather than a new wrapper. Assigning a number is
        // rejected.
        h.Run(@"
            assert(tostring(Polymer.UPSDK.New()) == 'Polymer.UPSDK')
            local ok, message = pcall(Polymer.UPSDK.New, nil)
            assert(not ok and message == 'invalid arguments to ctor method: Polymer.UPSDK.New')
            seen = {}
            names = {}
            for name in ('UPRewardDidOpen UPRewardDidClick UPRewardDidClose UPRewardDidGiven UPRewardDidAbandon ' ..
                'UPInterstitialDidShow UPInterstitialDidClose UPInterstitialDidClick UPBannerDidShow UPBannerDidClick ' ..
                'UPBannerDidRemove'):gmatch('%S+') do
              local f = function(placement, message) seen[#seen + 1] = name .. ':' .. placement .. ':' .. message end
              names[#names + 1] = name .. 'Callback'
              Polymer.UPSDK[name .. 'Callback'] = f
              assert(Polymer.UPSDK[name .. 'Callback'] == f)
            end
            Polymer.UPSDK.UPSDKInitFinishedCallback = function(ok, message) seen[#seen + 1] = tostring(ok) .. ':' .. message end
            assert(not pcall(function() Polymer.UPSDK.UPRewardDidOpenCallback = 5 end))");
        // Only three of the delegates are fired from C#, so the concatenated seen list shows both
        // which callbacks ran and in what order.
        UPSDK.UPSDKInitFinishedCallback(true, "ready");
        UPSDK.UPRewardDidOpenCallback("shop", "opened");
        UPSDK.UPBannerDidRemoveCallback("top", "gone");
        Assert.Equal("true:ready UPRewardDidOpen:shop:opened UPBannerDidRemove:top:gone", h.Eval("table.concat(seen, ' ')"));

        // Setting a callback to nil from Lua clears the static field, so the reflection loop
        // expects every public field of UPSDK to be null afterwards.
        h.Run("for _, name in ipairs(names) do Polymer.UPSDK[name] = nil end Polymer.UPSDK.UPSDKInitFinishedCallback = nil");
        foreach (FieldInfo field in typeof(UPSDK).GetFields())
            Assert.Null(field.GetValue(null));
        Assert.Equal(true, h.Eval("Polymer.UPSDK.UPRewardDidOpenCallback == nil"));
    }

    [Fact]
    public void DelegateFactoryMakesDelegatesThatRunLua()
    {
        using Host h = new Host();
        h.Run(@"
            calls = {}
            function noArgs() calls[#calls + 1] = 'none' end
            function withArgs(...)
              local args = { ... }
              for i = 1, select('#', ...) do args[i] = tostring(args[i]) end
              calls[#calls + 1] = table.concat(args, ',')
            end
            function upper(text, index, ch) return string.upper(string.char(ch)) end
            function code(text, index, ch) return ch + 1 end
            obj = { hits = 0 }
            function obj:hit(go) self.hits = self.hits + 1; self.last = go end");
        DelegateFactory factory = new DelegateFactory();
        // Each factory method takes a Lua function, an optional self table and a flag saying
        // whether to pass that table. Arguments arrive in Lua as values, and withArgs stringifies
        // them, so true is recorded as "true".
        factory.UnityEngine_Application_LowMemoryCallback(h.lua.GetFunction("noArgs"), null, false)();
        factory.UnityEngine_Application_AdvertisingIdentifierCallback(h.lua.GetFunction("withArgs"), null, false)("id", true, "none");
        DelegateTraits<System.Action<string, string>>.Create(h.lua.GetFunction("withArgs"))("a", "b");
        Assert.Equal("none id,true,none a,b", h.Eval("table.concat(calls, ' ')"));
        // Return values are converted back to the delegate's char. upper returns a one-letter
        // string ('Q'). code returns a number: 'a' arrives as 97, and 97 + 1 = 98 becomes 'b'.
        Assert.Equal('Q', factory.UnityEngine_UI_InputField_OnValidateInput(h.lua.GetFunction("upper"), null, false)("", 0, 'q'));
        Assert.Equal('b', DelegateTraits<InputField.OnValidateInput>.Create(h.lua.GetFunction("code"))("", 0, 'a'));

        GameObject go = new GameObject("Target");
        // With the flag set to true, obj is passed as self, so both calls increment obj.hits to 2,
        // which comes back as a long. The EasyTouch handler passes its Gesture through as the go
        // argument.
        factory.UIButton_VoidDelegate(h.lua.GetFunction("obj.hit"), (LuaTable)h.lua["obj"], true)(go);
        factory.HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(h.lua.GetFunction("obj.hit"), (LuaTable)h.lua["obj"], true)(new Gesture());
        Assert.Equal(2L, h.lua["obj.hits"]);
        Assert.IsType<Gesture>(h.lua["obj.last"]);

        // Delegates built from a null function run no Lua. The char-returning one yields '\0', and
        // #calls stays at 3.
        factory.UIButton_VoidDelegate(null, null, false)(go);
        factory.System_Action_bool_string(null, null, true)(true, "x");
        Assert.Equal('\0', factory.UnityEngine_UI_InputField_OnValidateInput(null, null, false)("", 0, 'q'));
        Assert.Equal(3L, h.Eval("#calls"));
    }

    /// <summary>
    /// name:sub(4) drops the three-character "On_" prefix, so every handler records the bare event
    /// name and ignores the gesture.
    /// </summary>
    const string GestureModule = @"
        seen = {}
        Gestures = {}
        for name in ('On_TouchStart On_TouchDown On_TouchUp On_DragStart On_Drag On_DragEnd On_TouchStart2Fingers ' ..
            'On_Cancel2Fingers On_DragStart2Fingers On_Drag2Fingers On_DragEnd2Fingers On_PinchIn On_PinchOut On_PinchEnd ' ..
            'On_SimpleTap On_LongTapStart On_LongTap On_LongTapEnd'):gmatch('%S+') do
          Gestures[name] = function(gesture) seen[#seen + 1] = name:sub(4) end
        end";

    [Fact]
    public void TouchManagerDeliversEachGestureFamilyToLuaModules()
    {
        using Host h = new Host();
        h.Run(GestureModule);
        GameObject layer = new GameObject("Layer", typeof(TouchManager));
        TouchManager touch = TouchManager.instance;
        touch.addTouchEventListener("Gestures");
        touch.add2FingersEventListener("Gestures");
        touch.addPinchEventListener("Gestures");
        touch.addLongTapEventListener("Gestures");
        touch.addSampleTapEventListener("Gestures");
        // The second registration of the same module still yields a single SimpleTap entry in the
        // expected output, so repeated registration does not double delivery.
        touch.addSampleTapEventListener("Gestures");
        // The gestures are picked on the layer that carries the TouchManager. The one-finger and
        // two-finger gestures are sent to the matching event families.
        Gesture one = new Gesture { touchCount = 1, pickedObject = layer };
        Gesture two = new Gesture { touchCount = 2, pickedObject = layer };
        EasyTouch.On_TouchStart(one);
        EasyTouch.On_TouchDown(one);
        EasyTouch.On_TouchUp(one);
        EasyTouch.On_DragStart(one);
        EasyTouch.On_Drag(one);
        EasyTouch.On_DragEnd(one);
        EasyTouch.On_TouchStart2Fingers(two);
        EasyTouch.On_Cancel2Fingers(two);
        EasyTouch.On_DragStart2Fingers(two);
        EasyTouch.On_Drag2Fingers(two);
        EasyTouch.On_DragEnd2Fingers(two);
        EasyTouch.On_PinchIn(two);
        EasyTouch.On_PinchOut(two);
        EasyTouch.On_PinchEnd(two);
        EasyTouch.On_SimpleTap(one);
        EasyTouch.On_LongTapStart(one);
        EasyTouch.On_LongTap(one);
        EasyTouch.On_LongTapEnd(one);
        Assert.Equal("TouchStart TouchDown TouchUp DragStart Drag DragEnd TouchStart2Fingers Cancel2Fingers DragStart2Fingers "
            + "Drag2Fingers DragEnd2Fingers PinchIn PinchOut PinchEnd SimpleTap LongTapStart LongTap LongTapEnd",
            h.Eval("table.concat(seen, ' ')"));
    }

    [Fact]
    public void TouchManagerFiltersFingersPickedObjectsAndRemovedModules()
    {
        using Host h = new Host();
        h.Run(GestureModule);
        GameObject layer = new GameObject("Layer", typeof(TouchManager));
        TouchManager touch = TouchManager.instance;
        touch.addTouchEventListener("Gestures");
        touch.add2FingersEventListener("Gestures");
        touch.addLongTapEventListener("Gestures");
        // "Missing" names no Lua global. The later PinchIn is delivered without raising an error
        // and adds nothing to seen.
        touch.addPinchEventListener("Missing");
        Gesture two = new Gesture { touchCount = 2, pickedObject = layer };
        Gesture elsewhere = new Gesture { touchCount = 1, pickedObject = new GameObject("Other") };
        // Only the one-finger TouchUp on another object gets through. Two-finger gestures are
        // dropped by one-finger families, and Down, Drag and two-finger events on other objects
        // are dropped. After the removals below, nothing is delivered.
        EasyTouch.On_TouchStart(two);
        EasyTouch.On_LongTapStart(two);
        EasyTouch.On_TouchDown(elsewhere);
        EasyTouch.On_Drag(elsewhere);
        EasyTouch.On_Drag2Fingers(elsewhere);
        EasyTouch.On_PinchIn(two);
        EasyTouch.On_TouchUp(elsewhere);
        touch.removeTouchEventListener("Gestures");
        touch.remove2FingersEventListener("Gestures");
        touch.removeLongTapEventListener("Gestures");
        EasyTouch.On_TouchStart(elsewhere);
        EasyTouch.On_DragEnd2Fingers(two);
        EasyTouch.On_LongTap(elsewhere);
        Assert.Equal("TouchUp", h.Eval("table.concat(seen, ' ')"));
    }

    [Fact]
    public void TapReachesModulesOnceAfterDisableAndEnable()
    {
        using Host h = new Host();
        h.Run(GestureModule);
        GameObject layer = new GameObject("Layer", typeof(TouchManager));
        TouchManager.instance.addSampleTapEventListener("Gestures");
        layer.SetActive(false);
        // The null-conditional call is needed because On_SimpleTap may have no subscribers while
        // the layer is inactive. The count of 0 shows the Lua module was not reached.
        EasyTouch.On_SimpleTap?.Invoke(new Gesture());
        Assert.Equal(0L, h.Eval("#seen"));
        layer.SetActive(true);
        EasyTouch.On_SimpleTap(new Gesture());
        // After re-enabling, exactly one entry is added, so subscribing again on enable does not
        // stack with the earlier subscription.
        Assert.Equal(1L, h.Eval("#seen"));
    }

    [Fact]
    public void ImageUtilsAsksResCtrlForItsSpriteOnEachEnable()
    {
        using Host h = new Host();
        h.Run(@"
            asked = {}
            ResCtrl = {}
            function ResCtrl.SetLanguageSpriteByName(image, name) asked[#asked + 1] = name; lastImage = image end");
        GameObject title = new GameObject("Title", typeof(Image));
        // The object starts inactive so that imageName is set before the first enable. That makes
        // two enables produce exactly two requests for "logo".
        title.SetActive(false);
        title.AddComponent<ImageUtils>().imageName = "logo";
        title.SetActive(true);
        title.SetActive(false);
        title.SetActive(true);
        Assert.Equal("logo logo", h.Eval("table.concat(asked, ' ')"));
        Assert.Same(title.GetComponent<Image>(), h.lua["lastImage"]);
        // With ResCtrl removed, enabling again must not throw; the test passes only if these calls
        // complete.
        h.Run("ResCtrl = nil");
        title.SetActive(false);
        title.SetActive(true);
    }
}
