// Part of the stand-in for the NGUI widget kit: the base of widgets and panels.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate
    {
        OnEnable,
        OnUpdate,
        OnStart,
    }

    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public abstract float alpha { get; set; }

    // The nearest rectangle above this one.
    public UIRect parent
    {
        get { return transform.parent == null ? null : NGUITools.FindInParents<UIRect>(transform.parent.gameObject); }
    }

    // The object this rectangle is anchored to and the absolute offsets of its sides.
    protected GameObject anchorTarget;
    protected int leftOffset, bottomOffset, rightOffset, topOffset;

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        anchorTarget = go;
        leftOffset = left;
        bottomOffset = bottom;
        rightOffset = right;
        topOffset = top;
        UpdateAnchors();
    }

    protected virtual void UpdateAnchors() { }
}
