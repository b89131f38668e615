// Replacement for ToLua's references to Lua values (LuaInterface.LuaFunction, LuaTable,
// LuaDelegate), its delegate registry DelegateTraits and LuaException, over KeraLua.
using System;
using System.Reflection;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaTable
    {
        internal readonly LuaState state;
        internal readonly int reference;

        internal LuaTable(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }
    }

    public class LuaFunction : IDisposable
    {
        readonly LuaState state;
        internal readonly int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        /// <summary>
        /// Runs the function and returns what it returned; a Lua error throws LuaException.
        /// </summary>
        public object[] Call(params object[] args)
        {
            return state.Call(reference, args);
        }

        public void Call<T1>(T1 arg1)
        {
            Call(new object[] { arg1 });
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            Call(new object[] { arg1, arg2 });
        }

        /// <summary>
        /// The first result as R; a char may come back as its code or as a one-letter string.
        /// </summary>
        public R Invoke<R>(params object[] args)
        {
            object[] results = Call(args);
            object value = results.Length > 0 ? results[0] : null;
            if (value == null)
                return default;
            if (value is R r)
                return r;
            if (typeof(R) == typeof(char))
                return (R)(object)(value is string s ? s[0] : (char)Convert.ToInt64(value));
            return (R)Convert.ChangeType(value, typeof(R));
        }

        public void Dispose()
        {
            state.Unref(reference);
        }
    }

    /// <summary>
    /// Base of the DelegateFactory wrappers: the Lua function a delegate runs, and the table passed
    /// first when it runs with self.
    /// </summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }

    /// <summary>
    /// Where DelegateFactory registers the factory for each delegate type.
    /// </summary>
    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> factory;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> create)
        {
            factory = create;
        }

        public static T Create(LuaFunction func)
        {
            return factory(func, null, false);
        }
    }
}
