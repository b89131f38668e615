// Replacement for ToLua's stack helpers (LuaInterface.ToLua, LuaDLL, TypeChecker), written over
// KeraLua. A failed check throws a LuaException; the wrap's catch hands it to toluaL_exception,
// which returns the error marker and message for the Lua wrapper to raise.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Lua.FromIntPtr(L).PushNumber(n);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            Lua.FromIntPtr(L).PushBoolean(b);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            Lua.FromIntPtr(L).PushString(s);
        }

        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(stackPos))
                throw ArgError(l, stackPos, "number");
            return l.ToNumber(stackPos);
        }

        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsBoolean(stackPos))
                throw ArgError(l, stackPos, "boolean");
            return l.ToBoolean(stackPos);
        }

        internal static LuaException ArgError(Lua l, int stackPos, string expected)
        {
            // Unlike Lua's own luaL_argerror, the text names no function, e.g. a table in slot 2
            // of a number check gives "bad argument #2 (number expected, got table)".
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, l.TypeName(stackPos)));
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            return toluaL_exception(L, null, message);
        }

        /// <summary>
        /// Leaves the error marker and the message (msg, else the exception's) as the results; the
        /// Lua wrapper raises them as an error.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg)
        {
            Lua l = Lua.FromIntPtr(L);
            l.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).errRef);
            l.PushString(msg ?? e.Message);
            return 2;
        }
    }

    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != count)
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            return LuaState.Get(L).ToObject(Lua.FromIntPtr(L), stackPos);
        }

        /// <summary>
        /// nil gives null; anything else must be an object of that type.
        /// </summary>
        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsNil(stackPos))
                return null;
            object o = ToObject(L, stackPos);
            if (!type.IsInstanceOfType(o))
                throw LuaDLL.ArgError(l, stackPos, type.FullName);
            return o;
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            return LuaState.Get(L).ToVar(Lua.FromIntPtr(L), stackPos) as LuaFunction;
        }

        /// <summary>
        /// nil gives null, as when a callback is cleared.
        /// </summary>
        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNil(stackPos) && !l.IsFunction(stackPos))
                throw LuaDLL.ArgError(l, stackPos, "function");
            return ToLuaFunction(L, stackPos);
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsStringOrNumber(stackPos))
                throw LuaDLL.ArgError(l, stackPos, "string");
            return l.ToString(stackPos, false);
        }

        public static UnityEngine.Vector2 ToVector2(IntPtr L, int stackPos)
        {
            UnityEngine.Vector3 v = ToVector3(L, stackPos);
            return new UnityEngine.Vector2(v.x, v.y);
        }

        /// <summary>
        /// Reads a table {x, y[, z]}; a missing field is 0.
        /// </summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsTable(stackPos))
                throw LuaDLL.ArgError(l, stackPos, "vector table");
            return new UnityEngine.Vector3(Field(l, stackPos, "x"), Field(l, stackPos, "y"), Field(l, stackPos, "z"));
        }

        static float Field(Lua l, int stackPos, string key)
        {
            stackPos = l.AbsIndex(stackPos);
            l.PushString(key);
            l.RawGet(stackPos);
            float value = (float)l.ToNumber(-1);
            l.Pop(1);
            return value;
        }

        public static void Push(IntPtr L, Delegate d)
        {
            LuaState.Get(L).PushVar(Lua.FromIntPtr(L), d);
        }

        public static void Push(IntPtr L, Array array)
        {
            PushObject(L, array);
        }

        public static void PushObject(IntPtr L, object o)
        {
            LuaState.Get(L).PushObject(Lua.FromIntPtr(L), o);
        }

        public static void PushValue<T>(IntPtr L, T value) where T : struct
        {
            PushObject(L, value);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            PushObject(L, o);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, ToObject(L, 1)?.ToString() ?? "nil");
            return 1;
        }

        /// <summary>
        /// __index of arrays: arr[i] counts from 0, and arr.Length is the length.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int ArrayIndex(IntPtr L)
        {
            Array array = (Array)ToObject(L, 1);
            Lua l = Lua.FromIntPtr(L);
            if (l.IsInteger(2))
                LuaState.Get(L).PushVar(l, array.GetValue(l.ToInteger(2)));
            else if (l.ToString(2, false) == "Length")
                l.PushInteger(array.Length);
            else
                throw LuaDLL.ArgError(l, 2, "index");
            return 1;
        }
    }

    public static class TypeChecker
    {
        /// <summary>
        /// nil, a Lua function or a delegate of that type can stand for the delegate.
        /// </summary>
        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TFUNCTION:
                    return true;
                case LuaTypes.LUA_TUSERDATA:
                    return type.IsInstanceOfType(ToLua.ToObject(L, pos));
                default:
                    return false;
            }
        }
    }
}
