// Part of the stand-in for the NGUI widget kit: a tween of the colour of the widget on the object.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIWidget w = NGUITools.Own<UIWidget>(gameObject);
        if (w != null) w.color = Color.Lerp(from, to, factor);
    }
}
