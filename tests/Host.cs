using System;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using Xunit;

// The stand-ins keep static state (the scene, the SDK callbacks, EasyTouch's delegates).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game's host does: a bound Lua state, a fresh scene, and frames that step the engine and
/// the tweens together.
/// </summary>
sealed class Host : IDisposable
{
    public readonly LuaState lua = new LuaState();

    public Host()
    {
        Engine.Reset();
        LuaBinder.Bind(lua);
        DelegateFactory.Init();
    }

    public void Run(string chunk)
    {
        lua.DoString(chunk);
    }

    public object Eval(string expression)
    {
        lua.DoString("__result = " + expression);
        return lua["__result"];
    }

    public void Step(float seconds, Action eachFrame = null)
    {
        for (int i = 0; i < Math.Round(seconds / 0.05f); i++)
        {
            Engine.Step(0.05f);
            DOTween.ManualUpdate(0.05f, 0.05f);
            eachFrame?.Invoke();
        }
    }

    public void Dispose()
    {
        Engine.Reset();
        lua.Dispose();
    }
}
