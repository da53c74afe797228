// Part of the stand-in for the Unity engine: a node of the object tree with its components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool inScene;
        internal bool placeholder;
        // One of the slots or named children that a placeholder grows (stubs' SceneManager.slots and named).
        internal bool slot;
        internal bool dontDestroyOnLoad;
        readonly Transform ownTransform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.gameObject = this;
            components.Add(ownTransform);
            this.inScene = inScene;
            if (inScene) PlayerLoop.Register(this);
        }

        public Transform transform { get { return ownTransform; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Takes any number here; Unity accepts only layers 0 to 31 and logs an error otherwise.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf { get { return activeFlag; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform p = ownTransform.parent;
                return activeFlag && (p == null || p.gameObject.activeInHierarchy);
            }
        }

        internal bool Live { get { return inScene && !destroyed && activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (activeFlag == value || destroyed) return;
            Dictionary<GameObject, bool> before = LiveStates();
            activeFlag = value;
            NotifyLiveChanges(before);
        }

        internal Dictionary<GameObject, bool> LiveStates()
        {
            Dictionary<GameObject, bool> states = new Dictionary<GameObject, bool>();
            foreach (Transform t in ownTransform.Walk()) states[t.gameObject] = t.gameObject.Live;
            return states;
        }

        internal void NotifyLiveChanges(Dictionary<GameObject, bool> before)
        {
            foreach (KeyValuePair<GameObject, bool> pair in before)
                if (pair.Value != pair.Key.Live) PlayerLoop.ActivationChanged(pair.Key, pair.Key.Live);
        }

        // Components.

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            PlayerLoop.ComponentAdded(c);
            return c;
        }

        internal Component Own(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal Component GetComponent(Type type)
        {
            Component c = Own(type);
            // Unity's GetComponent never adds a component and returns null when none is found;
            // only a placeholder here goes on to create one.
            if (c == null && placeholder && typeof(Component).IsAssignableFrom(type))
            {
                // Asked for an abstract kind (a tween), it grows the first kind of it by name that can stand.
                Type grow = type;
                if (type.IsAbstract)
                    foreach (Type t in type.Assembly.GetTypes())
                        if (!t.IsAbstract && type.IsAssignableFrom(t) && (grow == type || string.CompareOrdinal(t.Name, grow.Name) < 0)) grow = t;
                if (!grow.IsAbstract) c = AddComponent(grow);
                // A prefab sets its lists of prefabs (row templates, icons); a placeholder's hold blank ones, six, the most a screen takes.
                if (c != null)
                    foreach (System.Reflection.FieldInfo f in grow.GetFields())
                        if (f.FieldType == typeof(GameObject[]) && !(f.GetValue(c) is GameObject[] set && set.Length > 0))
                        {
                            GameObject[] list = new GameObject[6];
                            for (int i = 0; i < list.Length; i++) list[i] = (GameObject)Resources.Placeholder(f.Name + i, typeof(GameObject));
                            f.SetValue(c, list);
                        }
            }
            return c;
        }

        /// <summary>The component whose class has that name; a placeholder grows it.</summary>
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (!c.destroyed && c.GetType().Name == type) return c;
            if (!placeholder) return null;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(type);
                if (t != null) return GetComponent(t);
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            // Unity's GetComponents never adds components; with none present it returns an empty
            // array, which the placeholder branch below departs from.
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            // A prefab chains its tweens of a kind (there and back): a placeholder that holds none grows two.
            if (list.Count == 0 && placeholder && !typeof(T).IsAbstract && IsTween(typeof(T)))
                for (int i = 0; i < 2; i++) list.Add((T)(object)AddComponent(typeof(T)));
            return list.ToArray();
        }

        static bool IsTween(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.Name == "UITweener") return true;
            return false;
        }

        // A placeholder that holds none grows it on itself, as GetComponent does.
        public T GetComponentInChildren<T>()
        {
            foreach (T t in GetComponentsInChildren<T>(false)) return t;
            // A placeholder stands for a prefab whose children are not here: it grows the component itself.
            return placeholder ? (T)(object)GetComponent(typeof(T)) : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            foreach (Component c in GetComponentsInChildren(typeof(T), includeInactive)) list.Add((T)(object)c);
            return list.ToArray();
        }

        internal Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            // A placeholder's slots stand for the prefab's widgets that the code collects (a row of digits or
            // icons): each grows the component.
            if (placeholder)
                foreach (Transform slot in ownTransform.ChildList())
                    if (slot.gameObject.slot) slot.gameObject.GetComponent(type);
            Collect(ownTransform, type, includeInactive, list);
            return list.ToArray();
        }

        static void Collect(Transform t, Type type, bool includeInactive, List<Component> list)
        {
            GameObject go = t.gameObject;
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components)
                if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in t.ChildList()) Collect(child, type, includeInactive, list);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = ownTransform; t != null; t = t.parent)
            {
                // Own ignores activity, so a component on an inactive ancestor is returned here,
                // while Unity's GetComponentInParent without includeInactive passes over inactive
                // objects.
                Component c = t.gameObject.Own(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            for (Transform t = ownTransform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        // Messages.

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed && Messages.Has(b, methodName))
                {
                    received = true;
                    Messages.Send(b, methodName, value);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Finding.

        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject root in PlayerLoop.Roots)
            {
                if (!root.activeInHierarchy) continue;
                if (parts.Length > 1)
                {
                    if (root.name != parts[0]) continue;
                    Transform t = root.transform.Find(name.TrimStart('/').Substring(parts[0].Length + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    continue;
                }
                foreach (Transform t in root.transform.Walk())
                    if (t.gameObject.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            // Unity's Find returns null whenever no active object matches; here that holds only
            // while SceneManager.placeholderActive is false, and otherwise a new object is built
            // and returned.
            if (!SceneManagement.SceneManager.placeholderActive) return null;
            GameObject grown = new GameObject(parts[parts.Length - 1]);
            grown.placeholder = true;
            // The last object of a path grows under its parent, which is found or grown the same way.
            if (parts.Length > 1) grown.transform.SetParent(Find(name.Substring(0, name.LastIndexOf('/'))).transform, false);
            int slots;
            if (SceneManagement.SceneManager.slots.TryGetValue(name, out slots))
                for (int i = 0; i < slots; i++)
                {
                    GameObject slot = new GameObject(name + i, true);
                    slot.placeholder = true;
                    slot.slot = true;
                    slot.transform.SetParent(grown.transform, false);
                }
            return grown;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
