// Part of the stand-in for the NGUI widget kit: lays its children out in columns, each as large as its widgets.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public int columns = 0;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;
    public bool repositionNow = false;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow) Reposition();
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform child in transform)
            if (!hideInactive || child.gameObject.activeSelf) list.Add(child);
        return list;
    }

    // Each child's box goes into a cell as wide as the widest in its column and as high as the highest in its row.
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        int perRow = columns > 0 ? columns : Mathf.Max(list.Count, 1);
        int rows = (list.Count + perRow - 1) / perRow;
        Vector3[] mins = new Vector3[list.Count], maxs = new Vector3[list.Count];
        float[] widths = new float[perRow], heights = new float[rows];
        for (int i = 0; i < list.Count; i++)
        {
            NGUITools.CalculateRelativeWidgetBounds(list[i], list[i], out mins[i], out maxs[i]);
            widths[i % perRow] = Mathf.Max(widths[i % perRow], maxs[i].x - mins[i].x);
            heights[i / perRow] = Mathf.Max(heights[i / perRow], maxs[i].y - mins[i].y);
        }

        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < perRow && r * perRow + c < list.Count; c++)
            {
                int i = r * perRow + c;
                Transform t = list[i];
                t.localPosition = new Vector3(x + padding.x - mins[i].x, y - padding.y - maxs[i].y, t.localPosition.z);
                x += widths[c] + padding.x * 2f;
            }
            y -= heights[r] + padding.y * 2f;
        }
    }
}
