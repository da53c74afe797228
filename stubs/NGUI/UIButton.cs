// Part of the stand-in for the NGUI widget kit: a button, which runs its click list and shows its state.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public string hoverSprite;
    public string pressedSprite;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField] string mNormalSprite;

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (mState == State.Normal) ApplySprite();
        }
    }

    // A disabled button takes no clicks: its collider is off (a placeholder grows the one its prefab holds).
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider c = NGUITools.Own<Collider>(gameObject);
            return c == null || c.enabled;
        }
        set
        {
            (NGUITools.Own<Collider>(gameObject) ?? gameObject.AddComponent<BoxCollider>()).enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        ApplySprite();
    }

    void ApplySprite()
    {
        UISprite sprite = targetWidget as UISprite;
        if (sprite == null) return;
        string name = mState == State.Hover ? hoverSprite : mState == State.Pressed ? pressedSprite : mNormalSprite;
        if (!string.IsNullOrEmpty(name)) sprite.spriteName = name;
    }

    void OnClick()
    {
        if (!isEnabled) return;
        EventDelegate.Execute(onClick);
    }
}
