// Part of the stand-in for the NGUI widget kit: a tween of the width of the widget on the object.
using UnityEngine;

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIWidget w = NGUITools.Own<UIWidget>(gameObject);
        if (w != null) w.width = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
    }
}
