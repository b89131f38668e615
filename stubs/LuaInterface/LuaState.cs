// Replacement for ToLua's LuaInterface.LuaState that hands the Lua work to KeraLua (real Lua 5.4).
// BeginClass/RegFunction/RegVar/EndClass build class tables: static members sit on the class table,
// and the same table is the metatable of the objects pushed for that class. A C# function never
// raises a Lua error itself: it returns an error marker and its message, and the Lua wrapper
// around it raises the error.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string Bootstrap = @"
local err, objs = {}, {}
local function check(first, ...)
  if rawequal(first, err) then error((...), 2) end
  return first, ...
end
local function wrap(f)
  return function(...) return check(f(...)) end
end
local function class(cls, base)
  cls['.get'], cls['.set'], cls['.base'] = {}, {}, base
  cls.__index = function(obj, k)
    local c = cls
    repeat
      local v = rawget(c, k)
      if v ~= nil then return v end
      local get = rawget(c, '.get')[k]
      if get then return get(obj) end
      c = rawget(c, '.base')
    until not c
    error(('field or property %s does not exist'):format(tostring(k)), 2)
  end
  cls.__newindex = function(obj, k, v)
    local c = cls
    repeat
      local set = rawget(c, '.set')[k]
      if set then return set(obj, v) end
      c = rawget(c, '.base')
    until not c
    error(('field or property %s does not exist or is read-only'):format(tostring(k)), 2)
  end
  setmetatable(cls, { __index = cls.__index, __newindex = cls.__newindex })
end
return err, objs, wrap, class";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        /// <summary>
        /// The state the game runs, the one LuaFramework.Util reaches.
        /// </summary>
        internal static LuaState current;

        internal readonly Lua lua;
        readonly List<KeraLua.LuaFunction> functions = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly List<object> objects = new List<object>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Stack<string> classNames = new Stack<string>();
        internal readonly int errRef;
        readonly int objsRef, wrapRef, classRef, defaultRef;

        public LuaState()
        {
            lua = new Lua();
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;
            current = this;
            lua.LoadString(Bootstrap, "tolua");
            lua.Call(0, 4);
            classRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            objsRef = lua.Ref(LuaRegistry.Index);
            errRef = lua.Ref(LuaRegistry.Index);
            defaultRef = NewMetatable(ToLua.op_ToString, null);
            classes[typeof(Array)] = NewMetatable(ToLua.op_ToString, ToLua.ArrayIndex);
        }

        int NewMetatable(LuaCSFunction tostring, LuaCSFunction index)
        {
            lua.NewTable();
            PushFunction(tostring);
            lua.SetField(-2, "__tostring");
            if (index != null)
            {
                PushFunction(index);
                lua.SetField(-2, "__index");
            }
            return lua.Ref(LuaRegistry.Index);
        }

        internal static LuaState Get(IntPtr L)
        {
            return states[Lua.FromIntPtr(L).MainThread.Handle];
        }

        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int top = lua.GetTop();
            // The message has no stack traceback, because PCall runs with no message handler;
            // ToLua calls chunks with a traceback handler, so its LuaException text carries the
            // traceback.
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK || lua.PCall(0, 0, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
        }

        /// <summary>
        /// The function at a dotted path such as "Module.func", or null.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            // Every call makes a fresh registry reference, which the caller frees by disposing the
            // returned LuaFunction, whereas ToLua's GetFunction keeps one cached LuaFunction per
            // name.
            return this[name] as LuaFunction;
        }

        /// <summary>
        /// The value at a dotted path from the globals, read and written raw.
        /// </summary>
        public object this[string name]
        {
            get
            {
                int top = lua.GetTop();
                lua.PushGlobalTable();
                foreach (string key in name.Split('.'))
                {
                    if (!lua.IsTable(-1))
                    {
                        lua.SetTop(top);
                        return null;
                    }
                    lua.PushString(key);
                    lua.RawGet(-2);
                }
                object value = ToVar(lua, -1);
                lua.SetTop(top);
                return value;
            }
            set
            {
                int top = lua.GetTop();
                int dot = name.LastIndexOf('.');
                lua.PushGlobalTable();
                if (dot >= 0)
                {
                    foreach (string key in name.Substring(0, dot).Split('.'))
                    {
                        lua.PushString(key);
                        lua.RawGet(-2);
                    }
                }
                lua.PushString(name.Substring(dot + 1));
                PushVar(lua, value);
                lua.RawSet(-3);
                lua.SetTop(top);
            }
        }

        /// <summary>
        /// null begins at the global table; a name opens (or makes) a table inside the module begun
        /// last.
        /// </summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
                return;
            }
            lua.PushString(name);
            lua.RawGet(-2);
            if (!lua.IsTable(-1))
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
        }

        public void EndModule()
        {
            lua.Pop(1);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            lua.NewTable();
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushCopy(-2);
            if (baseType != null && classes.TryGetValue(baseType, out int baseRef))
                lua.RawGetInteger(LuaRegistry.Index, baseRef);
            else
                lua.PushNil();
            lua.Call(2, 0);
            lua.PushCopy(-1);
            classes[t] = lua.Ref(LuaRegistry.Index);
            classNames.Push(name ?? t.Name);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushFunction(func);
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            RegAccessor(".get", name, get);
            if (set != null)
                RegAccessor(".set", name, set);
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            lua.PushString(table);
            lua.RawGet(-2);
            lua.PushString(name);
            PushFunction(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public void EndClass()
        {
            lua.PushString(classNames.Pop());
            lua.Insert(-2);
            lua.RawSet(-3);
        }

        /// <summary>
        /// Pushes func as a Lua function; a C# exception that escapes it becomes a Lua error.
        /// </summary>
        void PushFunction(LuaCSFunction func)
        {
            KeraLua.LuaFunction native = L =>
            {
                try
                {
                    return func(L);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(L, e, null);
                }
            };
            functions.Add(native);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.PushCFunction(native);
            lua.Call(1, 1);
        }

        /// <summary>
        /// Pushes o as userdata whose metatable is the class of its type or nearest registered
        /// base; the same object always gives the same userdata.
        /// </summary>
        internal void PushObject(Lua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            l.RawGetInteger(LuaRegistry.Index, objsRef);
            if (ids.TryGetValue(o, out int id))
            {
                l.RawGetInteger(-1, id);
                l.Remove(-2);
                return;
            }
            objects.Add(o);
            id = objects.Count;
            if (!o.GetType().IsValueType)
                ids[o] = id;
            l.NewUserData(0);
            l.RawGetInteger(LuaRegistry.Index, MetatableOf(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.PushCopy(-1);
            l.PushInteger(id);
            l.RawSet(-4);
            l.Remove(-2);
        }

        int MetatableOf(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (classes.TryGetValue(t, out int reference))
                    return reference;
            }
            return defaultRef;
        }

        /// <summary>
        /// The C# object behind a pushed userdata, else null.
        /// </summary>
        internal object ToObject(Lua l, int index)
        {
            if (l.Type(index) != LuaType.UserData)
                return null;
            index = l.AbsIndex(index);
            l.RawGetInteger(LuaRegistry.Index, objsRef);
            l.PushCopy(index);
            l.RawGet(-2);
            object o = l.IsInteger(-1) ? objects[(int)l.ToInteger(-1) - 1] : null;
            l.Pop(2);
            return o;
        }

        internal void PushVar(Lua l, object o)
        {
            switch (o)
            {
                case null:
                    l.PushNil();
                    break;
                case bool b:
                    l.PushBoolean(b);
                    break;
                case string s:
                    l.PushString(s);
                    break;
                case char c:
                    l.PushInteger(c);
                    break;
                case sbyte or byte or short or ushort or int or uint or long:
                    l.PushInteger(Convert.ToInt64(o));
                    break;
                case float or double or decimal:
                    l.PushNumber(Convert.ToDouble(o));
                    break;
                // Vectors go to Lua as plain tables with no metatable, whereas ToLua builds them
                // as its Lua-side Vector2/Vector3 objects, so their methods and operators are
                // absent here; e.g. Vector3(1, 2, 3) arrives as {x = 1, y = 2, z = 3}.
                case UnityEngine.Vector2 v:
                    l.NewTable();
                    SetNumber(l, "x", v.x);
                    SetNumber(l, "y", v.y);
                    break;
                case UnityEngine.Vector3 v:
                    l.NewTable();
                    SetNumber(l, "x", v.x);
                    SetNumber(l, "y", v.y);
                    SetNumber(l, "z", v.z);
                    break;
                case LuaFunction f:
                    l.RawGetInteger(LuaRegistry.Index, f.reference);
                    break;
                case LuaTable t:
                    l.RawGetInteger(LuaRegistry.Index, t.reference);
                    break;
                case Delegate d when d.Target is LuaDelegate target:
                    PushVar(l, target.func);
                    break;
                default:
                    PushObject(l, o);
                    break;
            }
        }

        static void SetNumber(Lua l, string key, float value)
        {
            l.PushString(key);
            l.PushNumber(value);
            l.RawSet(-3);
        }

        internal object ToVar(Lua l, int index)
        {
            switch (l.Type(index))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(index);
                case LuaType.Number:
                    // Lua 5.4 keeps integer and float subtypes, so 3 comes back as a boxed long
                    // and 3.5 as a double; ToLua over Lua 5.1 returns double for every number, so
                    // a cast of the result straight to double can fail here.
                    return l.IsInteger(index) ? (object)l.ToInteger(index) : l.ToNumber(index);
                case LuaType.String:
                    return l.ToString(index, false);
                case LuaType.Function:
                    l.PushCopy(index);
                    return new LuaFunction(this, l.Ref(LuaRegistry.Index));
                case LuaType.Table:
                    l.PushCopy(index);
                    return new LuaTable(this, l.Ref(LuaRegistry.Index));
                case LuaType.UserData:
                    return ToObject(l, index);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Calls the function at reference with args, in protected mode; a Lua error comes back as
        /// a LuaException.
        /// </summary>
        internal object[] Call(int reference, object[] args)
        {
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, reference);
            foreach (object arg in args)
                PushVar(lua, arg);
            // As in DoString, no message handler is passed, so the LuaException carries the bare
            // error text without ToLua's traceback.
            if (lua.PCall(args.Length, -1, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            object[] results = new object[lua.GetTop() - top];
            for (int i = 0; i < results.Length; i++)
                results[i] = ToVar(lua, top + 1 + i);
            lua.SetTop(top);
            return results;
        }

        internal void Unref(int reference)
        {
            if (states.ContainsKey(lua.Handle))
                lua.Unref(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            states.Remove(lua.Handle);
            if (current == this)
                current = null;
            lua.Dispose();
        }
    }
}
