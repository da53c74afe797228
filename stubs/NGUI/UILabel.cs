// Part of the stand-in for the NGUI widget kit: a widget that shows a text.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow
    {
        ShrinkContent,
        ResizeFreely,
        ResizeHeight,
    }

    public enum Effect
    {
        None,
        Outline8,
    }

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;

    public Overflow overflowMethod = Overflow.ShrinkContent;
    public Effect effectStyle = Effect.None;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public int spacingX;
    public int spacingY;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; }
    }

    // The text read as a whole number, 0 when it is not one.
    public int intText
    {
        get
        {
            int value;
            return int.TryParse(mText.Trim(), out value) ? value : 0;
        }
    }

    // Nothing is laid out, so a touch anywhere on the label hits its first link.
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        int start = mText.IndexOf("[url=");
        if (start < 0) return null;
        start += 5;
        int end = mText.IndexOf(']', start);
        return end < 0 ? null : mText.Substring(start, end - start);
    }
}
