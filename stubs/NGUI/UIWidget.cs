// Part of the stand-in for the NGUI widget kit: a rectangle with a colour, a depth and a size.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
    }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;
    public bool autoResizeBoxCollider = false;

    // The main screen's popups, which its prefab holds folded (a placeholder's widgets start shown).
    static readonly string[] folded = { "Sprite_train_sp", "Sprite_more_sp", "Sprite_MergeServer_sp" };

    // The texts that a prefab's labels hold: the login screen's line with the links to its terms.
    static readonly System.Collections.Generic.Dictionary<string, string> prefabTexts = new System.Collections.Generic.Dictionary<string, string>
    {
        { "UserAgreement_PrivacyPolicy_txt", "I agree to the [url=ua]user agreement[/url] and the [url=pp]privacy policy[/url]" },
    };

    void Awake()
    {
        if (gameObject.placeholder && System.Array.IndexOf(folded, gameObject.name) >= 0) mColor.a = 0f;
        string prefabText;
        if (gameObject.placeholder && this is UILabel && prefabTexts.TryGetValue(gameObject.name, out prefabText)) ((UILabel)this).text = prefabText;
        // The GVE fighting room's six scene backgrounds, which its prefab tells apart by sprite name
        // (GveSceneItem.OnAwake): a placeholder's is named after its object (SceneBG00 to SceneBG05).
        if (gameObject.placeholder && this is UISprite && gameObject.name.StartsWith("SceneBG")) ((UISprite)this).spriteName = gameObject.name.Replace("_sp", "");
    }

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public virtual int width
    {
        get { return mWidth; }
        set
        {
            mWidth = Mathf.Max(value, 2);
            if (keepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(mWidth / aspectRatio);
        }
    }

    public virtual int height
    {
        get { return mHeight; }
        set { mHeight = Mathf.Max(value, 2); }
    }

    public void SetDimensions(int w, int h)
    {
        mWidth = Mathf.Max(w, 2);
        mHeight = Mathf.Max(h, 2);
    }

    public Vector2 localSize { get { return new Vector2(width, height); } }

    // The offset of the pivot from the bottom-left corner, as a fraction of the size.
    internal static Vector2 PivotOffset(Pivot pivot)
    {
        float x = pivot == Pivot.TopLeft || pivot == Pivot.Left || pivot == Pivot.BottomLeft ? 0f
            : pivot == Pivot.TopRight || pivot == Pivot.Right || pivot == Pivot.BottomRight ? 1f : 0.5f;
        float y = pivot == Pivot.BottomLeft || pivot == Pivot.Bottom || pivot == Pivot.BottomRight ? 0f
            : pivot == Pivot.TopLeft || pivot == Pivot.Top || pivot == Pivot.TopRight ? 1f : 0.5f;
        return new Vector2(x, y);
    }

    // The corners in local space: bottom-left, top-left, top-right, bottom-right.
    internal Vector3[] localCorners
    {
        get
        {
            Vector2 po = PivotOffset(mPivot);
            float x0 = -po.x * width, y0 = -po.y * height, x1 = x0 + width, y1 = y0 + height;
            return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
        }
    }

    public Vector3 localCenter
    {
        get
        {
            Vector3[] c = localCorners;
            return Vector3.Lerp(c[0], c[2], 0.5f);
        }
    }

    public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
    }

    protected override void UpdateAnchors()
    {
        UIWidget[] targets = anchorTarget == null ? new UIWidget[0] : anchorTarget.GetComponents<UIWidget>();
        if (targets.Length == 0) return;
        UIWidget target = targets[0];
        SetDimensions(target.width - leftOffset + rightOffset, target.height - bottomOffset + topOffset);
    }
}
