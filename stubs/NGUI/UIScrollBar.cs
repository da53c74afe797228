// Part of the stand-in for the NGUI widget kit: a progress bar whose thumb shows the visible part of a scroll view.
using UnityEngine;

public class UIScrollBar : UIProgressBar
{
    [SerializeField] float mSize = 1f;

    public float barSize
    {
        get { return mSize; }
        set { mSize = Mathf.Clamp01(value); }
    }
}
