// Stand-in for the parts of the LuaFramework that the game calls: Util.CallMethod reaches a Lua
// module's function in the running LuaState, and NotiData is the framework's message type.
using LuaInterface;

namespace LuaFramework
{
    public class Util
    {
        /// <summary>
        /// Calls module.func(args...) in the running LuaState; does nothing when there is no such
        /// function.
        /// </summary>
        public static void CallMethod(string module, string func, params object[] args)
        {
            using LuaFunction function = LuaState.current?.GetFunction(module + "." + func);
            function?.Call(args);
        }
    }
}

public class NotiData
{
}
