// Part of the stand-in for the Unity engine: Instantiate's copy of a hierarchy, its components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable SYSLIB0050

namespace UnityEngine
{
    static class Copier
    {
        static readonly object Skip = new object();

        internal static Transform TransformOf(Object o)
        {
            if (o is GameObject go) return go.transform;
            if (o is Component c) return c.transform;
            return null;
        }

        internal static Object Copy(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Transform source = TransformOf(original);
            if (source == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            Transform top = CopyTree(source, map, pairs);
            top.gameObject.name = source.gameObject.name + "(Clone)";
            foreach ((Component from, Component to) in pairs) CopyFields(from, to, from.GetType(), map, 0);
            foreach (Transform t in top.Walk())
            {
                t.gameObject.inScene = true;
                PlayerLoop.Register(t.gameObject);
            }
            foreach (Transform t in top.Walk())
                foreach (Component c in t.gameObject.components.ToArray())
                    PlayerLoop.ComponentAdded(c);
            return map[original];
        }

        static Transform CopyTree(Transform from, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject src = from.gameObject;
            GameObject dst = new GameObject(src.name, false);
            dst.placeholder = src.placeholder;
            dst.activeFlag = src.activeFlag;
            dst.layer = src.layer;
            Transform to = dst.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[src] = dst;
            map[from] = to;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n;
                try { n = (Component)Activator.CreateInstance(c.GetType(), true); }
                catch (MissingMethodException) { n = (Component)RuntimeHelpers.GetUninitializedObject(c.GetType()); }
                n.gameObject = dst;
                dst.components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (Transform child in from.ChildList())
            {
                Transform copy = CopyTree(child, map, pairs);
                copy.SetParent(to, false);
            }
            return to;
        }

        // Copies the fields that the engine serializes: public or [SerializeField], not [NonSerialized].
        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map, int depth)
        {
            // The walk stops at MonoBehaviour, so for a script Behaviour's enabled flag is never
            // copied: the clone keeps whatever its own construction set, while Unity's clone takes
            // the original's enabled state.
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    object v = CopyValue(f.GetValue(from), map, depth);
                    if (v != Skip) f.SetValue(to, v);
                }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (v is Delegate || depth > 7) return Skip;
            if (t.IsArray)
            {
                Array a = (Array)v;
                if (a.Rank != 1) return Skip;
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e = CopyValue(a.GetValue(i), map, depth + 1);
                    if (e != Skip) copy.SetValue(e, i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    object e = CopyValue(item, map, depth + 1);
                    copy.Add(e == Skip ? null : e);
                }
                return copy;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(t);
                CopyFields(v, copy, t, map, depth + 1);
                return copy;
            }
            return Skip;
        }
    }
}
