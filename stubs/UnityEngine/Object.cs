// Part of the stand-in for the Unity engine: the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int instanceId = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value ?? ""; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null) return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.ResetCopy();
            return copy;
        }

        internal virtual void ResetCopy()
        {
            destroyed = false;
        }

        // Copying.

        public static Object Instantiate(Object original)
        {
            return Copier.Copy(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Copier.Copy(original);
        }

        // Destroying.

        public static void Destroy(Object obj)
        {
            PlayerLoop.ScheduleDestroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            PlayerLoop.DestroyNow(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = Copier.TransformOf(target);
            // The mark goes on the root of the target's tree even when the target is a child.
            // Unity applies DontDestroyOnLoad only to root objects and logs a warning for the
            // others.
            if (t != null) t.root.gameObject.dontDestroyOnLoad = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }

        static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in PlayerLoop.Roots)
            {
                // When the type asked for is Object itself, this branch returns only game objects.
                // Unity's search would also return components and other loaded objects.
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    foreach (Transform t in go.transform.Walk())
                        if (t.gameObject.activeInHierarchy) list.Add(t.gameObject);
                }
                else
                {
                    foreach (Component c in go.GetComponentsInChildren(type, false)) list.Add(c);
                }
            }
            return list.ToArray();
        }
    }
}
