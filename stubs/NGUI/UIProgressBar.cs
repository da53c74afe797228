// Part of the stand-in for the NGUI widget kit: a bar that shows a value from 0 to 1 and tells when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            // As NGUI does, only a bar that is shown tells of the change.
            if (enabled && gameObject.activeInHierarchy) EventDelegate.Execute(onChange);
        }
    }
}
