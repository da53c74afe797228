// Part of the stand-in for the NGUI widget kit: lays its children out in rows and columns of fixed cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly = false;
    public bool repositionNow = false;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow) Reposition();
    }

    // The active children, which take a cell each, in their order.
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform child in transform)
            if (child.gameObject.activeSelf) list.Add(child);
        return list;
    }

    // A placeholder grid grows the cells that a prefab would hold, as Transform.GetChild does.
    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        if (index >= list.Count && gameObject.placeholder) return transform.GetChild(transform.childCount + index - list.Count);
        return index < list.Count ? list[index] : null;
    }

    // Lays the children out now and brings the one at that index to the start of the scroll view around the grid.
    public void SelectItem(int index)
    {
        Reposition();
        UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
        int count = GetChildList().Count;
        if (view == null || count == 0) return;
        float amount = count > 1 ? Mathf.Clamp01((float)index / (count - 1)) : 0f;
        view.SetDragAmount(amount, amount, true);
    }

    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        int perLine = maxPerLine > 0 ? maxPerLine : int.MaxValue;
        int lines = list.Count == 0 ? 0 : (list.Count - 1) / perLine + 1;
        int across = Mathf.Min(list.Count, perLine);

        // The extent of the cell centres, to place the grid's pivot on the whole block.
        int columns = arrangement == Arrangement.Horizontal ? across : lines;
        int rows = arrangement == Arrangement.Horizontal ? lines : across;
        Vector2 po = UIWidget.PivotOffset(pivot);
        float shiftX = -po.x * Mathf.Max(columns - 1, 0) * cellWidth;
        float shiftY = (1f - po.y) * Mathf.Max(rows - 1, 0) * cellHeight;

        for (int i = 0; i < list.Count; i++)
        {
            int along = i % perLine, line = i / perLine;
            int x = arrangement == Arrangement.Horizontal ? along : line;
            int y = arrangement == Arrangement.Horizontal ? line : along;
            Transform t = list[i];
            t.localPosition = new Vector3(x * cellWidth + shiftX, -y * cellHeight + shiftY, t.localPosition.z);
        }
    }
}
