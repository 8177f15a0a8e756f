// Stand-in for the Unity engine (UnityEngine): Instantiate's deep copy of an object tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        public static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var olds = new List<GameObject>();
            Collect(original.transform, olds);
            var news = new List<GameObject>();
            foreach (var old in olds)
            {
                // The copy keeps the original's name, unlike Unity, which adds "(Clone)" to the
                // name of the new root object.
                var copy = new GameObject(old.name, false) { tag = old.tag };
                copy.active = old.activeSelf;
                copy.transform.localPosition = old.transform.localPosition;
                copy.transform.localScale = old.transform.localScale;
                map[old] = copy;
                map[old.transform] = copy.transform;
                if (old != original) copy.transform.SetParentRaw((Transform)map[old.transform.parent]);
                else copy.transform.localPosition = old.transform.position;
                foreach (var c in old.components)
                {
                    if (c is Transform) continue;
                    var nc = (Component)Activator.CreateInstance(c.GetType());
                    nc.Attach(copy);
                    copy.components.Add(nc);
                    map[c] = nc;
                }
                news.Add(copy);
            }
            foreach (var old in olds)
                foreach (var c in old.components)
                {
                    if (c is Transform) continue;
                    var nc = (Component)map[c];
                    if (c is Behaviour b) ((Behaviour)nc).SetEnabledRaw(b.enabled);
                    if (c is Collider col) ((Collider)nc).enabled = col.enabled;
                    // Every instance field of the script classes is copied, private fields without
                    // SerializeField included, unlike Unity, which copies only serialized fields.
                    CopyFields(c, nc, map);
                }
            foreach (var copy in news) Engine.Register(copy);
            Engine.Refresh(news[0]);
            return news[0];
        }

        static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), list);
        }

        static bool EngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Collider);
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object) && !EngineBase(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(to, Map(f.GetValue(from), map));
                }
        }

        static object Map(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (map.TryGetValue(v, out var mapped)) return mapped;
            if (v is Object) return v;
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(Map(arr.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) copy.Add(Map(e, map));
                return copy;
            }
            if (Attribute.IsDefined(v.GetType(), typeof(SerializableAttribute)) && !(v is Delegate))
            {
                var copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
                map[v] = copy;
                CopyFields(v, copy, map);
                return copy;
            }
            return v;
        }
    }
}
