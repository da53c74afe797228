// Part of the stand-in for the Unity engine: calls a behaviour's messages (Awake, Update, ...) by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Find(Type type, string name)
        {
            MethodInfo[] found;
            if (cache.TryGetValue((type, name), out found)) return found;
            MethodInfo none = null, one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n == 0 && none == null) none = m;
                    if (n == 1 && one == null) one = m;
                }
            found = new MethodInfo[] { none, one };
            cache[(type, name)] = found;
            return found;
        }

        internal static bool Has(MonoBehaviour b, string name)
        {
            MethodInfo[] found = Find(b.GetType(), name);
            return found[0] != null || found[1] != null;
        }

        internal static object Send(MonoBehaviour b, string name, object arg)
        {
            MethodInfo[] found = Find(b.GetType(), name);
            MethodInfo m = arg != null && found[1] != null ? found[1] : found[0] ?? found[1];
            if (m == null) return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }
    }
}
