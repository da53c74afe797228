// Part of the stand-in for the NGUI widget kit: a text field that shows its value through a label.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum InputType
    {
        Standard,
        Password,
    }

    [SerializeField] UILabel mLabel;

    // The label that shows the value: the one set, else the one on its object or under it.
    public UILabel label
    {
        get { return mLabel != null ? mLabel : (mLabel = GetComponentInChildren<UILabel>() ?? GetComponent<UILabel>()); }
        set { mLabel = value; }
    }
    public InputType inputType = InputType.Standard;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    [SerializeField] string mValue = "";
    [SerializeField] string mDefaultText = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (mValue == v) return;
            mValue = v;
            UpdateLabel();
            EventDelegate.Execute(onChange);
        }
    }

    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value ?? "";
            UpdateLabel();
        }
    }

    // The label shows the value, as stars for a password, or the default text while the value is empty.
    public void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mValue)) label.text = mDefaultText;
        else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
    }

    // What pressing Enter in the field does.
    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }
}
