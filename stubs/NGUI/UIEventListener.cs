// Part of the stand-in for the NGUI widget kit: the touch callbacks of one object.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public Action<GameObject> onClick;
    public Action<GameObject, bool> onPress;

    // The sound the game gives for a click on this object.
    public int soundID;

    // The least time between two clicks that are taken; a click sooner than that after the last is dropped.
    public float clickInterval;

    float mLastClick = float.MinValue;

    void OnClick()
    {
        if (clickInterval > 0f && Time.time - mLastClick < clickInterval) return;
        mLastClick = Time.time;
        if (onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = NGUITools.Own<UIEventListener>(go);
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    public static UIEventListener Get(GameObject go, int soundID)
    {
        UIEventListener listener = Get(go);
        listener.soundID = soundID;
        return listener;
    }

    public static UIEventListener Get(GameObject go, SoundID soundID, EButtonClickMode clickMode)
    {
        // ShortPress, the only mode, is the ordinary click.
        return Get(go, (int)soundID);
    }

    public static UIEventListener Get(GameObject go, float clickInterval)
    {
        UIEventListener listener = Get(go);
        listener.clickInterval = clickInterval;
        return listener;
    }
}

// The click sounds that a listener can be given by name.
public enum SoundID
{
    SoundID_1 = 1
}

// The press that counts as a click: a short press is an ordinary click.
public enum EButtonClickMode
{
    ShortPress
}
