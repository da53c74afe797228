// Part of the stand-in for the Unity engine: loaded assets; the art is not here, so every asset is a blank placeholder.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        // Untyped, a missing asset's type is unknown, so none is made (as Unity returns null).
        public static Object Load(string path)
        {
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type type)
        {
            string key = type.FullName + ":" + path;
            Object asset;
            if (!loaded.TryGetValue(key, out asset) || asset == null)
            {
                asset = Placeholder(path.Substring(path.LastIndexOf('/') + 1), type);
                loaded[key] = asset;
            }
            return asset;
        }

        // A blank asset of the asked type; a GameObject (or a component of one) grows what is asked of it.
        internal static Object Placeholder(string name, Type type)
        {
            Object asset;
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name, false);
                go.placeholder = true;
                asset = type == typeof(Object) || type == typeof(GameObject) ? go : (Object)go.GetComponent(type);
            }
            else if (type.IsAbstract || type == typeof(TextAsset)) asset = null; // text data is not art: none ships, so it is missing
            else if (type == typeof(Material)) asset = new Material((Shader)null);
            else if (type == typeof(Texture2D)) asset = new Texture2D(0, 0);
            else asset = (Object)Activator.CreateInstance(type, true);
            if (asset != null && !(asset is Component)) asset.name = name;
            return asset;
        }

        internal static void Clear()
        {
            loaded.Clear();
        }
    }
}
