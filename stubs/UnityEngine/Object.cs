// Stand-in for the Unity engine (UnityEngine): Object, GameObject and the component base classes.
// Only the members the game's scripts call, doing the real work on the stand-in's own frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Destroys at the end of the frame, or after the given scaled seconds.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if ((object)obj == null) return;
            Engine.ScheduleDestroy(obj, t);
        }

        public static GameObject Instantiate(GameObject original)
        {
            return Cloner.Clone(original);
        }
    }

    public sealed class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag, unlike Unity, which throws when a tag that is not
        /// defined is set.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal int order;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            components.Add(transform);
            if (register) Engine.Register(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            // A destroyed object reads as inactive here, while Unity throws
            // MissingReferenceException when a destroyed object's members are used.
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.Attach(this);
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (!c.destroyed && c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            var list = new List<T>();
            foreach (var c in components) if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        /// <summary>Calls the named method on every script of this object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script has is ignored silently, unlike Unity's default
            // SendMessage, which logs an error when there is no receiver.
            foreach (var c in components.ToArray())
            {
                if (c.destroyed || !(c is MonoBehaviour mb)) continue;
                Messages.Call(mb, methodName, value);
            }
        }

        /// <summary>Finds an active object by name, or by a path such as "a/b".</summary>
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            foreach (var go in Engine.Objects())
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                var t = go.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parent;
                    ok = t != null && t.gameObject.name == parts[i];
                }
                if (ok) return go;
            }
            return null;
        }

        /// <summary>
        /// Gives the bare name, while Unity's ToString appends the type in parentheses, such as
        /// "Player (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name; }
    }

    public class Component : Object
    {
        GameObject owner;
        internal void Attach(GameObject go) { owner = go; name = go.name; }
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public new string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started, onEnabledCalled;
        internal void SetEnabledRaw(bool value) { isEnabled = value; }
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                Engine.EnabledChanged(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> routines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            routines.Add(co);
            co.Step();
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var m = Messages.Find(GetType(), methodName);
            var co = new Coroutine(this, (IEnumerator)m.Invoke(this, null));
            routines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in routines) if (co.routine == routine) co.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var co in routines) co.done = true;
        }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
    }

    /// <summary>Finds and calls the engine's messages by name, private ones too, on the most derived class.</summary>
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        public static MethodInfo Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && t != typeof(object) && m == null; t = t.BaseType)
            {
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name) { m = mi; break; }
            }
            cache[(type, name)] = m;
            return m;
        }

        public static bool Call(object target, string name, params object[] args)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return false;
            var ps = m.GetParameters();
            var call = new object[ps.Length];
            for (int i = 0; i < ps.Length && i < args.Length; i++) call[i] = Convert(args[i], ps[i].ParameterType);
            try { m.Invoke(target, call); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return true;
        }

        public static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type == typeof(int)) return (int)Math.Round(System.Convert.ToDouble(value));
            if (value is IConvertible && type.IsPrimitive) return System.Convert.ChangeType(value, type);
            return value;
        }
    }
}
