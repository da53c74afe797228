// Part of the stand-in for the Unity engine: the place of an object in the tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform() { }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentTransform != null) t = t.parentTransform;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        /// <summary>The child at index; a placeholder grows placeholder children up to it, as a prefab holds them.</summary>
        public Transform GetChild(int index)
        {
            // Past the last child, a non-placeholder throws the list's
            // ArgumentOutOfRangeException, where Unity throws its own out-of-bounds exception.
            while (gameObject.placeholder && index >= children.Count)
                Find(children.Count.ToString());
            return children[index];
        }

        internal List<Transform> ChildList()
        {
            return new List<Transform>(children);
        }

        internal IEnumerable<Transform> Walk()
        {
            yield return this;
            foreach (Transform child in ChildList())
                foreach (Transform t in child.Walk()) yield return t;
        }

        public IEnumerator GetEnumerator()
        {
            return ChildList().GetEnumerator();
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTransform) return;
            for (Transform t = p; t != null; t = t.parentTransform)
                if (t == this) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            Dictionary<GameObject, bool> before = gameObject.LiveStates();
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            gameObject.NotifyLiveChanges(before);
        }

        static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                    if (child.gameObject.name == part) { next = child; break; }
                // On a placeholder, a missing name is created, with any depth, slot or named
                // children that SceneManager lists. Unity returns null instead.
                if (next == null && t.gameObject.placeholder)
                {
                    GameObject grown = new GameObject(part, t.gameObject.inScene);
                    grown.placeholder = true;
                    grown.transform.SetParent(t, false);
                    next = grown.transform;
                    float z;
                    if (SceneManagement.SceneManager.depths.TryGetValue(part, out z))
                        next.localPosition = new Vector3(0f, 0f, z);
                    // A name that other screens share is keyed by its parent's ("Parent/name").
                    string keyed = t.gameObject.name.Replace("(Clone)", "") + "/" + part;
                    int slots;
                    if (SceneManagement.SceneManager.slots.TryGetValue(part, out slots)
                        || SceneManagement.SceneManager.slots.TryGetValue(keyed, out slots))
                        for (int i = 0; i < slots; i++)
                            new GameObject(part + i, t.gameObject.inScene) { placeholder = true, slot = true }.transform.SetParent(next, false);
                    string[] names;
                    if (SceneManagement.SceneManager.named.TryGetValue(part, out names)
                        || SceneManagement.SceneManager.named.TryGetValue(keyed, out names))
                        foreach (string child in names)
                            new GameObject(child, t.gameObject.inScene) { placeholder = true, slot = true }.transform.SetParent(next, false);
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public int GetSiblingIndex()
        {
            // A root object always gives 0 here. Unity gives its index among the scene's root
            // objects.
            return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
        }

        // Space.

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null) return localScale;
                return Vector3.Scale(parentTransform.lossyScale, localScale);
            }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set
            {
                // The shortest rotation that turns the world's up onto the given direction.
                Vector3 to = value.normalized;
                float d = Vector3.Dot(Vector3.up, to);
                Vector3 axis = d < -0.999999f ? Vector3.right : Vector3.Cross(Vector3.up, to);
                rotation = Quaternion.AngleAxis((float)System.Math.Acos(Mathf.Clamp(d, -1f, 1f)) * Mathf.Rad2Deg, axis);
            }
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? v : parentTransform.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
            v = Quaternion.Inverse(localRotation) * (v - localPosition);
            return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
        }

    }
}
