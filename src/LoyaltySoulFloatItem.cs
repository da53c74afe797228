/*
 * Shows a short floating notice for a strength or star gain. UpdataView fills the sprite and two
 * labels, moves the item back to its stored position, plays two scale tweens on the level label
 * and schedules Death after 1.2 seconds. Death rewinds the tweens, shrinks the label to zero and
 * parks the item at (-2000, -2000), where OnAwake also leaves it. MoveScale configures a tween
 * ahead of time.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;
public class LoyaltySoulFloatItem:ItemBase
{
    private UISprite floatTypeSprite;
    private UILabel addLevelLable;
    private UILabel attitudeLable;
    private List<TweenScale> tweenList = new List<TweenScale>();
    private UIPanel panel;
    /// <summary>
    /// Handle of the pending Death call; it is stopped at the start of each UpdataView and in
    /// OnDestroy.
    /// </summary>
    private uint delatyID;
    private Vector3 originalPos;
    public override void OnAwake (GameObject viewGO)
    {
        base.OnAwake (viewGO);
        panel = mTransform.GetComponent<UIPanel>();
        floatTypeSprite = mTransform.Find("tanzi/floatTypeSprite").GetComponent<UISprite>();
        addLevelLable = floatTypeSprite.transform.Find("Label_addLevel").GetComponent<UILabel>();
        attitudeLable = mTransform.Find("tanzi/Label_attitude").GetComponent<UILabel>();
        // Two tweens on the same label, at indices 0 and 1 of tweenList; MoveScale picks one by
        // index.
        TweenScale titmeScaleX=MonoBehaviour_MonoBehaviour.AddComponent<TweenScale>(addLevelLable);
        TweenScale titmeScaleY = MonoBehaviour_MonoBehaviour.AddComponent<TweenScale>(addLevelLable);
        tweenList.Add(titmeScaleX);
        tweenList.Add(titmeScaleY);
        originalPos = mTransform.localPosition;
        mTransform.localPosition=new Vector3(-2000,-2000,0);
    }

    public override void OnDestroy ()
    {
        base.OnDestroy ();
        BehaviourUtil.StopCoroutine(delatyID);
        tweenList.Clear();
        panel = null;
        floatTypeSprite = null;
        addLevelLable = null;
        attitudeLable = null;

    }

    public void SetDeapth(int deapth)
    {
        panel.depth = deapth;
    }

    private void Play()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            
            tweenList[i].PlayForward();
        }
    }

    public void ResetToBeginning()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            
            tweenList[i].ResetToBeginning();
        }
        
    }

    public void UpdataView(bool isStrength, string addLevel, string attitudeList)
    {
        // Cancelling the earlier delay makes a repeated call restart the 1.2 second timer, so an
        // older timer cannot hide the newer notice early.
        BehaviourUtil.StopCoroutine(delatyID);
        mTransform.localPosition = originalPos;
        addLevelLable.transform.localScale=Vector3.one;
        delatyID = BehaviourUtil.DelayCall(1.2f, () =>
        {
            Death();
        });
        floatTypeSprite.spriteName=isStrength?"qianghua":"shengxing";
        addLevelLable.text = addLevel;
        attitudeLable.text = attitudeList;
        Play();
    }

    /// <summary>
    /// Only configures the tween, disabling it so it waits for Play. Scalar from and to become
    /// uniform scales: 0.5 and 1 give (0.5,0.5,0.5) to (1,1,1). A null call leaves any earlier
    /// finish callback in place, and index must be 0 or 1.
    /// </summary>
    public void MoveScale(float from, float to, float duration, float delay, EventDelegate.Callback call = null, UITweener.Method method = UITweener.Method.Linear, int index = 0)
    {
        var tts = tweenList[index];
        tts.method = method;
        tts.enabled = false;
        tts.from = Vector3.one * from;
        tts.to = Vector3.one * to;
        tts.duration = duration;
        tts.delay = delay;
        if (call != null)
            tts.SetOnFinished(call);
    }
    public void Death()
    {
        ResetToBeginning();
        addLevelLable.transform.localScale=Vector3.zero;
        mTransform.localPosition=new Vector3(-2000f,-2000f,0);
    }
}
