// Part of the stand-in for the NGUI widget kit: a tween of the width of the widget on the object.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    public int value
    {
        get { UIWidget w = NGUITools.Own<UIWidget>(gameObject); return w == null ? 0 : w.width; }
        set { UIWidget w = NGUITools.Own<UIWidget>(gameObject); if (w != null) w.width = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
    }
}
