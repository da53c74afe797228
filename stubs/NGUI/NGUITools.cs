// Part of the stand-in for the NGUI widget kit: helpers for making, finding and showing objects.
using UnityEngine;

public static class NGUITools
{
    // The first component of type T on the object itself, without growing one on a placeholder.
    internal static T Own<T>(GameObject go) where T : class
    {
        T[] found = go.GetComponents<T>();
        return found.Length > 0 ? found[0] : null;
    }

    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    public static void SetActive(GameObject go, bool state)
    {
        SetActive(go, state, true);
    }

    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go != null) go.SetActive(state);
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform child in go.transform) SetLayer(child.gameObject, layer);
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T found = Own<T>(t.gameObject);
            if (found != null) return found;
        }
        return null;
    }

    // The middles of the left, top, right and bottom edges of the camera's view, at the given depth, in relativeTo's space.
    public static Vector3[] GetSides(Camera cam, float depth, Transform relativeTo)
    {
        float w = Screen.width, h = Screen.height;
        Vector3[] sides = new Vector3[]
        {
            cam.ScreenToWorldPoint(new Vector3(0f, h * 0.5f, depth)),
            cam.ScreenToWorldPoint(new Vector3(w * 0.5f, h, depth)),
            cam.ScreenToWorldPoint(new Vector3(w, h * 0.5f, depth)),
            cam.ScreenToWorldPoint(new Vector3(w * 0.5f, 0f, depth)),
        };
        if (relativeTo != null)
            for (int i = 0; i < sides.Length; i++) sides[i] = relativeTo.InverseTransformPoint(sides[i]);
        return sides;
    }

    // The smallest box, in relativeTo's space, that holds the active widgets under content.
    internal static bool CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, out Vector3 min, out Vector3 max)
    {
        min = new Vector3(float.MaxValue, float.MaxValue, 0f);
        max = new Vector3(float.MinValue, float.MinValue, 0f);
        bool any = false;
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
        {
            foreach (Vector3 corner in w.localCorners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), 0f);
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), 0f);
            }
            any = true;
        }
        if (!any) min = max = Vector3.zero;
        return any;
    }
}
