// Part of the stand-in for the NGUI widget kit: lays its children out one under another, each as high as its widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public bool repositionNow = false;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow) Reposition();
    }

    // The active children, in their order.
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform child in transform)
            if (child.gameObject.activeSelf) list.Add(child);
        return list;
    }

    // Each child's box starts at the left edge, right below the box of the child before it.
    public void Reposition()
    {
        repositionNow = false;
        float y = 0f;
        foreach (Transform t in GetChildList())
        {
            Vector3 min, max;
            NGUITools.CalculateRelativeWidgetBounds(t, t, out min, out max);
            t.localPosition = new Vector3(-min.x, y - max.y, t.localPosition.z);
            y -= max.y - min.y;
        }
    }
}
