// Part of the stand-in for the NGUI widget kit: an on/off switch; among toggles of one group only one is on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> list = new List<UIToggle>();

    public int group = 0;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool mIsActive = false;

    public bool value
    {
        get { return mIsActive; }
        set { Set(value); }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void OnClick()
    {
        if (!enabled) return;
        // A click does not turn off the toggle that is on in its group.
        if (mIsActive && group != 0) return;
        value = !mIsActive;
    }

    public void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
            foreach (UIToggle other in list.ToArray())
                if (other != this && other.group == group && other.mIsActive) other.Set(false);
        mIsActive = state;
        EventDelegate.Execute(onChange);
    }
}
