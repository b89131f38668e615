// Stand-in for DOTween (DG.Tweening), a small working tween engine: a tween starts on the next
// update from the value it finds, moves to its end value, lands exactly on it and then runs its
// OnComplete; a Sequence plays its tweens in turn. The host calls DOTween.ManualUpdate each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            tweens.Add(s);
            return s;
        }

        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.killed)
                    t.Advance(deltaTime);
            }
            tweens.RemoveAll(t => t.killed || t.complete);
        }
    }

    public abstract class Tween
    {
        internal float duration;
        internal bool complete;
        internal bool killed;
        TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        public bool IsComplete()
        {
            return complete;
        }

        /// <summary>
        /// With complete set, the tween jumps to its end and runs OnComplete first.
        /// </summary>
        public void Kill(bool complete = false)
        {
            if (complete && !this.complete)
                Advance(float.PositiveInfinity);
            killed = true;
        }

        /// <summary>
        /// Moves on by dt seconds and returns the time left over once the tween has ended.
        /// </summary>
        internal abstract float Advance(float dt);

        protected void Complete()
        {
            complete = true;
            onComplete?.Invoke();
        }
    }

    public sealed class Tweener : Tween
    {
        readonly Action begin;
        readonly Action<float> apply;
        bool started;
        float elapsed;

        internal Tweener(float duration, Action begin, Action<float> apply)
        {
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
            DOTween.tweens.Add(this);
        }

        internal override float Advance(float dt)
        {
            if (!started)
            {
                started = true;
                begin();
            }
            elapsed += dt;
            if (elapsed < duration)
            {
                apply(elapsed / duration);
                return 0f;
            }
            apply(1f);
            Complete();
            return elapsed - duration;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();
        int current;

        public Sequence Append(Tween t)
        {
            DOTween.tweens.Remove(t);
            items.Add(t);
            duration += t.duration;
            return this;
        }

        internal override float Advance(float dt)
        {
            for (; current < items.Count; current++)
            {
                dt = items[current].Advance(dt);
                if (!items[current].complete)
                    return 0f;
            }
            Complete();
            return dt;
        }
    }

    public static class ShortcutExtensions
    {
        static readonly System.Random random = new System.Random();

        static float Lerp(float from, float to, float t)
        {
            return t >= 1f ? to : from + (to - from) * t;
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float from = 0f;
            return new Tweener(duration, () => from = target.localPosition.y, t =>
            {
                Vector3 p = target.localPosition;
                p.y = snapping ? MathF.Round(Lerp(from, endValue, t)) : Lerp(from, endValue, t);
                target.localPosition = p;
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(duration, () => from = target.localScale,
                t => target.localScale = new Vector3(Lerp(from.x, endValue, t), Lerp(from.y, endValue, t), Lerp(from.z, endValue, t)));
        }

        /// <summary>
        /// Each update moves the object by a random offset within strength around where it started,
        /// shrinking to nothing when fadeOut is set; it ends where it started. vibrato and
        /// randomness are not modelled.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 from = Vector3.zero;
            return new Tweener(duration, () => from = target.localPosition, t =>
            {
                if (t >= 1f)
                {
                    target.localPosition = from;
                    return;
                }
                float k = fadeOut ? 1f - t : 1f;
                Vector3 p = from + new Vector3(Shake(strength.x, k), Shake(strength.y, k), Shake(strength.z, k));
                target.localPosition = snapping ? new Vector3(MathF.Round(p.x), MathF.Round(p.y), MathF.Round(p.z)) : p;
            });
        }

        static float Shake(float strength, float k)
        {
            return (float)(random.NextDouble() * 2 - 1) * strength * k;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// The plug-ins' options; the stand-in's tweens take none.
    /// </summary>
    public struct NoOptions
    {
    }
}
