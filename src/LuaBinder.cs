using LuaInterface;

/// <summary>
/// Registers the ToLua wraps with a Lua state; the Polymer SDK class sits in module Polymer.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        ArrowAnimWrap.Register(L);
        LuaFuncUtilWrap.Register(L);
        L.BeginModule("Polymer");
        Polymer_UPSDKWrap.Register(L);
        L.EndModule();
        L.EndModule();
    }
}
