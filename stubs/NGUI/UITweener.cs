// Part of the stand-in for the NGUI widget kit: the base of tweens, which go from a start value to an end value over a duration on the frame loop.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseOut,
    }

    /// <summary>
    /// Only Once exists here, while NGUI's UITweener also offers Loop and PingPong, which repeat
    /// instead of stopping at the end.
    /// </summary>
    public enum Style
    {
        Once,
    }

    public AnimationCurve animationCurve;
    public Method method = Method.Linear;
    public Style style = Style.Once;
    public float delay = 0f;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mStartTime;
    float mFactor;
    float mDirection = 1f;

    void Update()
    {
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = Time.time + delay;
        }
        if (Time.time < mStartTime) return;

        // Uses scaled Time.deltaTime only, while NGUI's tweens ignore time scale by default.
        mFactor += duration > 0f ? mDirection * Time.deltaTime / duration : mDirection;
        if (mFactor >= 1f || mFactor <= 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    void Sample(float factor, bool isFinished)
    {
        float value = Mathf.Clamp01(factor);
        if (method == Method.EaseOut) value = Mathf.Sin(0.5f * Mathf.PI * value);
        if (animationCurve != null) value = animationCurve.Evaluate(value);
        OnUpdate(value, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void SetOnFinished(EventDelegate del)
    {
        onFinished.Clear();
        onFinished.Add(del);
    }
}
