// Part of the stand-in for the NGUI widget kit: moves the content of a clipped panel.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
    }

    public Movement movement = Movement.Horizontal;
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public bool restrictWithinPanel = true;
    public float scrollWheelFactor = 0.25f;
    public float topSpace = 0f;

    [SerializeField] UIProgressBar mVerticalScrollBar;

    // A prefab's list moves the way its rows are laid out; a placeholder's moves up and down, as the lists laid out in rows do.
    void Awake()
    {
        if (gameObject.placeholder) movement = Movement.Vertical;
    }

    public UIPanel panel
    {
        get
        {
            UIPanel p = NGUITools.Own<UIPanel>(gameObject);
            return p != null ? p : gameObject.AddComponent<UIPanel>();
        }
    }

    // Moving the bar moves the content.
    public UIProgressBar verticalScrollBar
    {
        get { return mVerticalScrollBar; }
        set
        {
            if (mVerticalScrollBar != null) EventDelegate.Remove(mVerticalScrollBar.onChange, OnScrollBar);
            mVerticalScrollBar = value;
            if (value != null) EventDelegate.Add(value.onChange, OnScrollBar);
            UpdatePosition();
        }
    }

    bool canMoveHorizontally { get { return movement != Movement.Vertical; } }

    bool canMoveVertically { get { return movement != Movement.Horizontal; } }

    // The content's box and the visible area, both in this object's space.
    bool GetBounds(out Vector3 min, out Vector3 max, out Vector4 clip)
    {
        clip = panel.finalClipRegion;
        return NGUITools.CalculateRelativeWidgetBounds(transform, transform, out min, out max);
    }

    // True when the content does not fit in the visible area along the way it moves.
    public bool shouldMove
    {
        get
        {
            Vector3 min, max;
            Vector4 clip;
            if (!GetBounds(out min, out max, out clip)) return false;
            return (canMoveHorizontally && max.x - min.x > clip.z) || (canMoveVertically && max.y - min.y > clip.w);
        }
    }

    void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
        UIPanel p = panel;
        p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
    }

    // x: 0 puts the content's left edge at the view's left, 1 its right edge at the view's right;
    // y: 0 puts the content's top at the view's top, 1 its bottom at the view's bottom.
    internal void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Vector3 min, max;
        Vector4 clip;
        if (!GetBounds(out min, out max, out clip)) return;
        float hw = clip.z * 0.5f, hh = clip.w * 0.5f;
        float cx = canMoveHorizontally ? Mathf.Lerp(min.x + hw, max.x - hw, x) : clip.x;
        float cy = canMoveVertically ? Mathf.Lerp(max.y - hh, min.y + hh, y) : clip.y;
        if (cx != clip.x || cy != clip.y) MoveRelative(new Vector3(clip.x - cx, clip.y - cy, 0f));
        if (updateScrollbars) UpdatePosition();
    }

    // Aligns the content to the view by its pivot, with topSpace left free above it.
    public void ResetPosition()
    {
        Vector2 po = UIWidget.PivotOffset(contentPivot);
        SetDragAmount(po.x, 1f - po.y, false);
        if (topSpace != 0f && canMoveVertically) MoveRelative(new Vector3(0f, -topSpace, 0f));
        UpdatePosition();
    }

    public void ResetPositionDown()
    {
        SetDragAmount(UIWidget.PivotOffset(contentPivot).x, 1f, true);
    }

    // True while a finger drags the content (Drag).
    public bool isDragging { get; private set; }

    // A finger drawn over the view by delta: the content follows it along the way it moves.
    public void Drag(Vector2 delta)
    {
        isDragging = true;
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
        isDragging = false;
        UpdatePosition();
    }

    // Scrolls by delta times scrollWheelFactor of the view towards the start of the content (up or left).
    public void Scroll(float delta)
    {
        Vector2 size = panel.GetViewSize() * (delta * scrollWheelFactor);
        MoveRelative(new Vector3(canMoveHorizontally ? size.x : 0f, canMoveVertically ? -size.y : 0f, 0f));
        if (restrictWithinPanel) RestrictWithinBounds();
    }

    // Moves the content back so that it covers the view, or starts at its top-left where it is smaller.
    void RestrictWithinBounds()
    {
        Vector3 min, max;
        Vector4 clip;
        if (!GetBounds(out min, out max, out clip)) return;
        float dx = canMoveHorizontally ? Constrain(min.x, max.x, clip.x - clip.z * 0.5f, clip.x + clip.z * 0.5f, false) : 0f;
        float dy = canMoveVertically ? Constrain(min.y, max.y, clip.y - clip.w * 0.5f, clip.y + clip.w * 0.5f, true) : 0f;
        if (dx != 0f || dy != 0f) MoveRelative(new Vector3(dx, dy, 0f));
    }

    static float Constrain(float min, float max, float viewMin, float viewMax, bool alignToMax)
    {
        if (max - min <= viewMax - viewMin) return alignToMax ? viewMax - max : viewMin - min;
        if (min > viewMin) return viewMin - min;
        if (max < viewMax) return viewMax - max;
        return 0f;
    }

    // Sets the scroll bar from where the content stands.
    public void UpdatePosition()
    {
        if (mVerticalScrollBar == null) return;
        Vector3 min, max;
        Vector4 clip;
        if (!GetBounds(out min, out max, out clip)) return;
        float range = (max.y - min.y) - clip.w;
        mUpdatingBar = true;
        mVerticalScrollBar.value = range <= 0f ? 0f : Mathf.Clamp01((max.y - (clip.y + clip.w * 0.5f)) / range);
        mUpdatingBar = false;
    }

    bool mUpdatingBar;

    void OnScrollBar()
    {
        if (!mUpdatingBar) SetDragAmount(0f, mVerticalScrollBar.value, false);
    }
}
