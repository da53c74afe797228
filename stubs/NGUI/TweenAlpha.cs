// Part of the stand-in for the NGUI widget kit: a tween of the alpha of the widget or panel on the object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float value
    {
        get { UIRect rect = NGUITools.Own<UIRect>(gameObject); return rect == null ? 1f : rect.alpha; }
        set { UIRect rect = NGUITools.Own<UIRect>(gameObject); if (rect != null) rect.alpha = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }
}
