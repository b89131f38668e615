// Stand-in for the Unity engine (UnityEngine), not the engine itself: GameObjects own a Transform
// and components, AddComponent and SetActive run Awake, OnEnable and OnDisable, and SendMessage
// delivers engine messages such as OnTriggerEnter2D. Transforms are kept without rotation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public int layer { get; set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Asking for typeof(RectTransform) gives the object a RectTransform, as UI objects have.
        /// </summary>
        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform))
                    AddComponent(type);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
                behaviour.Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy)
                Propagate(!was);
        }

        void Propagate(bool active)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    if (active)
                        behaviour.Wake();
                    else
                        behaviour.Sleep();
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                    child.gameObject.Propagate(active);
            }
        }

        /// <summary>
        /// Calls the method of that name on every MonoBehaviour of this object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                    behaviour.Send(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        bool awake;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        internal void Sleep()
        {
            Send("OnDisable");
            Engine.Cancel(this, null, true);
        }

        /// <summary>
        /// This stub calls a method only when its parameter count matches exactly, so a
        /// parameterless receiver is skipped when a value is sent. It also stays silent when
        /// nothing receives the message. Unity calls such a receiver with the argument dropped, and
        /// by default it logs an error when there is no receiver.
        /// </summary>
        internal object Send(string methodName, params object[] args)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == methodName && method.GetParameters().Length == args.Length)
                        return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            return null;
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.scheduled.Add(new Engine.Scheduled(this, methodName, null, time, repeatRate));
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName, false);
        }

        /// <summary>
        /// Runs the coroutine at once up to its first yield; Engine.Step resumes it.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            Engine.Scheduled routine = new Engine.Scheduled(this, methodName, (IEnumerator)Send(methodName), 0f, 0f);
            Engine.scheduled.Add(routine);
            routine.Run();
        }

        public void StopCoroutine(string methodName)
        {
            Engine.Cancel(this, methodName, true);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            // A parent's localScale is not applied in this stub. In Unity, the parents' scale and
            // rotation change a child's world position.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// This stub keeps localPosition, so the world position jumps to follow the new parent, and
        /// it runs no OnEnable or OnDisable when the parent's active state differs. Unity's
        /// SetParent keeps the world position by default and does raise those calls.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    /// <summary>
    /// The anchored position is the local position, as with anchors at the parent's centre.
    /// </summary>
    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }
    }
}
