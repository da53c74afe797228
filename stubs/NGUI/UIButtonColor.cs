// Part of the stand-in for the NGUI widget kit: tints a widget by the state of a button.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public Color hover = new Color(0.88f, 0.88f, 0.88f, 1f);
    public Color pressed = new Color(0.7f, 0.7f, 0.7f, 1f);
    public Color disabledColor = Color.grey;

    [SerializeField] Color mDefaultColor = Color.white;
    [SerializeField] protected State mState = State.Normal;

    public Color defaultColor
    {
        get { return mDefaultColor; }
        set
        {
            mDefaultColor = value;
            if (mState == State.Normal) ApplyColor();
        }
    }

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    protected UIWidget targetWidget
    {
        get { return NGUITools.Own<UIWidget>(gameObject); }
    }

    void OnPress(bool isPressed)
    {
        if (enabled && mState != State.Disabled) SetState(isPressed ? State.Pressed : State.Normal, false);
    }

    /// <summary>
    /// Ignores instant and sets the color at once, while NGUI's UIButtonColor tweens toward the new
    /// color unless instant is true.
    /// </summary>
    public virtual void SetState(State state, bool instant)
    {
        mState = state;
        ApplyColor();
    }

    void ApplyColor()
    {
        UIWidget w = targetWidget;
        if (w == null) return;
        w.color = mState == State.Hover ? hover : mState == State.Pressed ? pressed : mState == State.Disabled ? disabledColor : mDefaultColor;
    }
}
