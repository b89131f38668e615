/*
 * Static bridge that Lua scripts call to reach Unity components and helpers. Most methods look up
 * a component on the given GameObject with GetComponent and hand the LuaFunction to that
 * component's own registration method, so the component stores and later invokes the callback.
 * Other methods wrap Unity physics queries, rect and sprite construction, particle rotation and a
 * DOTween shake, so Lua gets plain values back. The only shared state is a random generator that
 * is created on first use and seeded once from cryptographic bytes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LuaInterface;
using System.Text;
using DG.Tweening;

public class LuaFuncUtil
{
    /// <summary>
    /// Created by the first GetRandomInt call and reused afterwards; it is a separate instance from
    /// the generator in StaticDataManger, so the two produce their own sequences.
    /// </summary>
    static System.Random random = null;
    public LuaFuncUtil()
    {
    }
    public static void AddUIButtonOnclick(GameObject go, LuaFunction luafunc)
    {
        // Expects go to carry a UIButton; nothing checks for a missing component before the call
        // on btn.
        UIButton btn = go.GetComponent<UIButton>();
        btn.addLuaClick(luafunc);
    }
    public static void AddUIButtonOnPress(GameObject go, LuaFunction luafunc)
    {
        UIButton btn = go.GetComponent<UIButton>();
        btn.addLuaPointerDown(luafunc);
    }

    public static void AddUIButtonOnRelease(GameObject go, LuaFunction luafunc)
    {
        UIButton btn = go.GetComponent<UIButton>();
        btn.addLuaRelease(luafunc);
    }

    public static void AddJoystickEventOnMoveStart(GameObject go, LuaFunction luafunc)
    {
        // Every joystick helper below follows one pattern: fetch the ETCJoystickEvent on go and
        // pass the callback to the matching add method, with no check for a missing component.
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaMoveStart(luafunc);
    }

    public static void AddJoystickEventOnMove(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaMove(luafunc);
    }

    public static void AddJoystickEventOnMoveSpeed(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaMoveSpeed(luafunc);
    }

    public static void AddJoystickEventOnMoveEnd(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaMoveEnd(luafunc);
    }

    public static void AddJoystickEventOnTouchStart(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaTouchStart(luafunc);
    }

    public static void AddJoystickEventOnTouchUp(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaTouchUp(luafunc);
    }

    public static void AddJoystickEventOnDownUp(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaDownUp(luafunc);
    }

    public static void AddJoystickEventOnDownRight(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaDownRight(luafunc);
    }

    public static void AddJoystickEventOnDownDown(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaDownDown(luafunc);
    }

    public static void AddJoystickEventOnDownLeft(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaDownLeft(luafunc);
    }

    public static void AddJoystickEventOnPressLeft(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaPressLeft(luafunc);
    }

    public static void AddJoystickEventOnPressDown(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaPressDown(luafunc);
    }

    public static void AddJoystickEventOnPressRight(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaPressRight(luafunc);
    }

    public static void AddJoystickEventOnPressUp(GameObject go, LuaFunction luafunc)
    {
        ETCJoystickEvent etc = go.GetComponent<ETCJoystickEvent>();
        etc.addLuaPressUp(luafunc);
    }


     public static void AddBoxOnTriggerEnter2D(GameObject go, LuaFunction luafunc)
    {
        // Same pattern for CollectibleDetector; enter and exit callbacks are registered through
        // separate calls.
        CollectibleDetector etc = go.GetComponent<CollectibleDetector>();
        etc.addLuaTriggerEnter2D(luafunc);
    }
    public static void AddBoxOnTriggerExit2D(GameObject go, LuaFunction luafunc)
    {
        CollectibleDetector etc = go.GetComponent<CollectibleDetector>();
        etc.addLuaTriggerExit2D(luafunc);
    }

    public static void StartFlicker(GameObject go)
    {
        // Unlike the registration helpers, both flicker helpers check for the component and do
        // nothing when go has no FlickerObj.
        FlickerObj fc = go.GetComponent<FlickerObj>();
        if (fc != null)
            fc.StartFicker();
    }

    public static void StopFlicker(GameObject go)
    {
        FlickerObj fc = go.GetComponent<FlickerObj>();
        if (fc != null)
            fc.StopFicker();
    }
    public static Rect CreateRect(float x, float y, float width, float height)
    {
        return new Rect(x, y, width, height);
    }

    public static Sprite SpriteCreate(Texture2D tex, float width, float height)
    {
        // The sprite covers the width by height region starting at the texture's bottom-left
        // corner, with its pivot at the centre of that region.
        return Sprite.Create(tex, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f));
    }
    /// <summary>
    /// 添加scrollView滚动事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="luafunc"></param>
    public static void AddScrollRectCallback(GameObject go,LuaFunction luafunc)
    {
        // Requires an InfinityGridLayoutGroup on go, which keeps the callback.
        InfinityGridLayoutGroup sr = go.GetComponent<InfinityGridLayoutGroup>();
        sr.addLuaCallback(luafunc);
    }

    /// <summary>
    /// 随机数
    /// </summary>
    /// <param name="min"></param>
    /// <param name="max"></param>
    /// <returns></returns>
    public static int GetRandomInt(int min, int max)
    {
        // The generator is built once here, so later calls continue one sequence instead of
        // reseeding each time.
        if (random == null)
        {
            random = new System.Random(GetRandomSeed());
        }
        // max is exclusive: GetRandomInt(1, 4) yields 1, 2 or 3; equal bounds return min, and min
        // greater than max throws ArgumentOutOfRangeException.
        return random.Next(min, max);
    }

    private static int GetRandomSeed()
    {
        // Four bytes from the cryptographic provider become the Int32 seed, which may be negative;
        // System.Random accepts negative seeds.
        byte[] bytes = new byte[4];
        System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        rng.GetBytes(bytes);
        return BitConverter.ToInt32(bytes, 0);
    }

    public static void SetInputEndEditListener(GameObject go, LuaFunction luafunc)
    {
        InputField inputField = go.GetComponent<InputField>();
        // Each call adds another listener and earlier ones stay, so registering twice makes Lua
        // receive the final text twice.
        inputField.onEndEdit.AddListener(delegate (string inputText) {

            luafunc.Call(inputText);
        });
    }

    //获取char长度
    public static int GetCharLen(string trim){
         // Counts bytes under Encoding.Default, which depends on the runtime, so a non-ASCII
         // character may count as more than one; unlike StrUtils.strLen, the text is not trimmed.
         byte[] tempStr = System.Text.Encoding.Default.GetBytes(trim);  
		 return tempStr.Length;
    }

    public static string EncodingUTF8(TextAsset assetData){
        // Decodes the asset's raw bytes as UTF-8; a leading byte-order mark stays in the result as
        // U+FEFF.
        return System.Text.Encoding.UTF8.GetString(assetData.bytes);
    }

    /// <summary>
    /// 根据Spine事件名称调用lua
    /// </summary>
    /// <param name="go"></param>
    /// <param name="luafunc"></param>
    public static void AddSkeletonGraphicEvent(GameObject go, LuaFunction luafunc, string eventName)
    {
        Spine.Unity.SkeletonGraphic skeEvents = go.GetComponent<Spine.Unity.SkeletonGraphic>();
        // Every call subscribes a new handler on the skeleton's AnimationState; the handler sees
        // every event and calls Lua only when the event name matches eventName exactly.
        skeEvents.AnimationState.Event += delegate (Spine.TrackEntry trackEntry, Spine.Event e) {
            if (e.Data.Name == eventName)
                luafunc.Call();
        };
    }


    public static object[] GetOverlapCircle(int len,Vector3 pos,int  range,int layer) 
    {
         // len caps the results: with len 8 and 3 hits, count is 3 and slots 3 to 7 stay null.
         // Count and buffer are returned together in an object array so Lua receives both.
         Collider2D[] c = new Collider2D[len];
         // range is an int, so the radius is limited to whole units; layer is used as a layer
         // bitmask, not a layer index.
         var count = Physics2D.OverlapCircleNonAlloc(pos, range, c, layer);
        return new object[] { count, c };
    }

    public static RaycastHit2D GetBox(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
    {
         // When nothing is hit, the returned RaycastHit2D has a null collider, so callers test
         // that field.
         return Physics2D.BoxCast(origin, size, angle, direction, distance, layerMask);
    }

    /// <summary>
    /// 设置改变粒子的旋转
    /// </summary>
    /// <param name="ps"></param>
    /// <param name="angle"></param>
    public static void SetParticleRotation(ParticleSystem ps,float angle)
    {
        // main is a struct view of the module, but setting a property on it still updates the
        // particle system.
        var mm = ps.main;
        // Converts degrees to radians (Rad2Deg is degrees per radian) and negates, so 90 becomes
        // about -1.5708.
        mm.startRotation = angle / Mathf.Rad2Deg* -1;
    }

    /// <summary>
    /// 延迟隐藏回调
    /// </summary>
    /// <param name="go"></param>
    /// <param name="luafunc"></param>
    /// <param name="endTime"></param>
    public static void AddDelayDisableCallBack(GameObject go , LuaFunction luafunc , float endTime){
         DelayDisable dd= go.GetComponent<DelayDisable>();
         // The delay is written onto the component on go before the callback is added; the
         // component is shared, so a later call overwrites this delay.
         dd.delayTime = endTime;
         dd.AddDelayDisableCallBack(luafunc);
    }

    /// <summary>
    /// 获取最近的那个点的值
    /// </summary>
    /// <returns></returns>
    public static float GetClosestVal(){
        // Returns float.MaxValue, so any finite distance compared against it is smaller.
        float closest = float.MaxValue;
        return closest;
    }

   /// <summary>
   /// 返回检测层，
   /// </summary>
   /// <returns></returns>
    public static int GetLayerInt(){
        // A fixed layer bitmask written as a literal; it is not derived from layer names, so it
        // must be edited by hand if the project's layers change.
        return -2146959872;
    }

    /// <summary>
    /// 获取碰撞层
    /// </summary>
    /// <returns></returns>
    public static int GetColliderLayerInt(){
        // Also a literal bitmask, kept apart from GetLayerInt's mask.
        return 130560;
    }

    /// <summary>
    /// 震动
    /// </summary>
    /// <param name="target"></param>
    public static void DOShakePosition(Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut){
        // Forwards to the DOTween extension; the tween it returns is dropped, so Lua gets no
        // handle to kill or chain it.
        target.DOShakePosition(duration, strength, vibrato, randomness, snapping, fadeOut);
    }
}
