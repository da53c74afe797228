/*
 * Wraps the item's TweenPosition so that a forward play ends by deactivating the object, and a
 * reverse play reactivates it first and clears the finish callbacks. Clearing them stops the Hide
 * set by an earlier forward play from firing at the end of the reverse play. SetDuration overrides
 * the tween length, and ReductionDuration restores the value captured in OnAwake.
 */
using UnityEngine;

public class SysItem : UI.ItemBase
{
    private TweenPosition tweenPosition;
    private float duration;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        tweenPosition = mTransform.GetComponent<TweenPosition>();
        duration = tweenPosition.duration;
    }

    public void SetDuration(float time)
    {
        tweenPosition.duration = time;
    }

    public void ReductionDuration()
    {
        tweenPosition.duration = duration;
    }

    public void PlayForward()
    {
        tweenPosition.SetOnFinished(Hide);
        tweenPosition.PlayForward();
    }

    public void PlayReverse()
    {
        Show();
        tweenPosition.onFinished.Clear();
        tweenPosition.PlayReverse();
    }

    private void Show()
    {
        mTransform.gameObject.SetActive(true);
    }

    private void Hide()
    {
        mTransform.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        tweenPosition = null;
    }
}
