// Part of the stand-in for the NGUI widget kit: keeps an object at a side of a container widget or panel.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public GameObject container;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 pixelOffset = Vector2.zero;

    void Update()
    {
        // Without a container this stub leaves the object where it is, unlike NGUI, whose anchor
        // then places it against the screen's edges through the UI camera.
        if (container == null) return;
        Vector3[] corners = null;
        UIWidget w = NGUITools.Own<UIWidget>(container);
        if (w != null)
        {
            corners = w.localCorners;
            for (int i = 0; i < 4; i++) corners[i] = w.transform.TransformPoint(corners[i]);
        }
        else
        {
            UIPanel p = NGUITools.Own<UIPanel>(container);
            if (p != null) corners = p.worldCorners;
        }
        if (corners == null) return;

        // corners: bottom-left, top-left, top-right, bottom-right.
        float fx = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? 0f
            : side == Side.BottomRight || side == Side.Right || side == Side.TopRight ? 1f : 0.5f;
        float fy = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? 0f
            : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? 1f : 0.5f;
        Vector3 bottom = Vector3.Lerp(corners[0], corners[3], fx);
        Vector3 top = Vector3.Lerp(corners[1], corners[2], fx);
        transform.position = Vector3.Lerp(bottom, top, fy);
        Vector3 local = transform.localPosition;
        transform.localPosition = new Vector3(local.x + pixelOffset.x, local.y + pixelOffset.y, local.z);
        if (runOnlyOnce) enabled = false;
    }
}
