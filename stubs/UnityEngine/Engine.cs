// Stand-in for the Unity engine's player loop: time moves only when the host calls Engine.Step,
// which runs the due InvokeRepeating calls and resumes the coroutines whose wait is over.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Scheduled> scheduled = new List<Scheduled>();
        internal static double now;

        /// <summary>
        /// One frame of deltaTime seconds.
        /// </summary>
        public static void Step(float deltaTime)
        {
            now += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (Scheduled s in scheduled.ToArray())
            {
                if (scheduled.Contains(s) && s.due <= now + 1e-6)
                    s.Run();
            }
        }

        /// <summary>
        /// Unloads the scene: every object is deactivated and forgotten, and time starts again at 0.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                go.SetActive(false);
            objects.Clear();
            scheduled.Clear();
            now = 0;
            Time.deltaTime = 0;
        }

        internal static void Cancel(MonoBehaviour owner, string name, bool routines)
        {
            scheduled.RemoveAll(s => s.owner == owner && (name == null || s.name == name) && (s.routine != null) == routines);
        }

        internal class Scheduled
        {
            internal readonly MonoBehaviour owner;
            internal readonly string name;
            internal readonly IEnumerator routine;
            internal double due;
            readonly float rate;

            internal Scheduled(MonoBehaviour owner, string name, IEnumerator routine, float delay, float rate)
            {
                this.owner = owner;
                this.name = name;
                this.routine = routine;
                this.rate = rate;
                due = now + delay;
            }

            internal void Run()
            {
                if (routine == null)
                {
                    due += rate;
                    owner.Send(name);
                }
                else if (routine.MoveNext())
                {
                    // Any value other than WaitForSeconds resumes the routine at the next Step in
                    // this stub. In Unity, a yielded coroutine or yield instruction is waited on.
                    due = now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
                }
                else
                {
                    scheduled.Remove(this);
                }
            }
        }
    }

    public class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time
        {
            get { return (float)Engine.now; }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
