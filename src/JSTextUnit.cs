/*
 * Base class for an animated UI element bound to one GameObject. Subclasses build tweens through
 * the Move helpers, each of which adds a disabled tween component and records it in tweenList.
 * Play starts them all forward and marks the unit alive, while Death and Break stop and rewind
 * them and move the transform away. Clear destroys the tween components, and OnDestroy destroys
 * the whole GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class JSTextUnit
{
	/// <summary>
	/// Set in OnAwake. Every helper called without a target GameObject uses this transform's
	/// object, so OnAwake must run first.
	/// </summary>
	public Transform mTransform;

	public virtual void OnAwake(GameObject viewGO)
	{
		mTransform = viewGO.transform;
	}

	public virtual void OnDestroy()
	{
		if(mTransform != null)
		{
			UnityEngine.Object.Destroy(mTransform.gameObject);
		}
	}

    public virtual void SetFile(params object[] args)
    { }
    /// <summary>
    /// Play sets this to true, and Death or Break set it to false; nothing else in this class sets
    /// it.
    /// </summary>
    public bool IsLife { get; set; }

    public virtual void Init()
    {

    }

    /// <summary>
    /// PlayForward enables each recorded tween, and the tweens were all added disabled.
    /// </summary>
    protected virtual void Play()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            tweenList[i].PlayForward();
        }

        IsLife = true;
    }

    protected virtual void ResetToBeginning()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            tweenList[i].ResetToBeginning();
        }
    }

    protected List<UITweener> tweenList = new List<UITweener>();

    //==========================================Tween
    protected void MovePosition(Vector3 from, float toUp, float duration, float delay, EventDelegate.Callback call = null, GameObject go = null, UITweener.Method method = UITweener.Method.Linear)
    {
        if (null == go)
        {
            go = mTransform.gameObject;
        }

        // Each call adds a new component, so repeated calls stack tweens on the same object rather
        // than reusing one.
        TweenPosition mTweenP = go.AddComponent<TweenPosition>();
        mTweenP.method = method;
        // Disabled so the tween waits for Play instead of running at once.
        mTweenP.enabled = false;
        mTweenP.from = from;
        mTweenP.to = new Vector3(from.x, from.y + toUp, from.z);
        mTweenP.duration = duration;
        mTweenP.delay = delay;

        if (call != null)
        {
            mTweenP.SetOnFinished(call);
        }

        tweenList.Add(mTweenP);
    }
    protected void MovePosition(Vector3 from, Vector3 to, float duration, float delay, EventDelegate.Callback call = null, GameObject go = null , UITweener.Method method = UITweener.Method.Linear)
    {
        if (null == go)
        {
            go = mTransform.gameObject;
        }

        TweenPosition mTweenP = go.AddComponent<TweenPosition>();
        mTweenP.method = method;
        mTweenP.enabled = false;
        mTweenP.from = from;
        mTweenP.to = to;
        mTweenP.duration = duration;
        mTweenP.delay = delay;

        if (call != null)
        {
            mTweenP.SetOnFinished(call);
        }

        tweenList.Add(mTweenP);
    }

    protected void MoveScale(float from, float to, float duration, float delay, EventDelegate.Callback call = null, GameObject go = null , UITweener.Method method = UITweener.Method.Linear)
    {
        if (null == go)
        {
            go = mTransform.gameObject;
        }
        TweenScale mTweenS = go.AddComponent<TweenScale>();
        mTweenS.method = method;
        mTweenS.enabled = false;
        // Uniform scale: a from of 0.5 gives (0.5,0.5,0.5).
        mTweenS.from = Vector3.one * from;
        mTweenS.to = Vector3.one * to;
        mTweenS.duration = duration;
        mTweenS.delay = delay;

        if (call != null)
        {
            mTweenS.SetOnFinished(call);
        }

        tweenList.Add(mTweenS);
    }

    protected void MoveAlpha(float from, float to, float duration, float delay, EventDelegate.Callback call = null, GameObject go = null, UITweener.Method method = UITweener.Method.Linear)
    {
        if (null == go)
        {
            go = mTransform.gameObject;
        }
        TweenAlpha mTweenA = go.AddComponent<TweenAlpha>();
        mTweenA.method = method;
        mTweenA.enabled = false;
        mTweenA.from = from;
        mTweenA.to = to;
        mTweenA.duration = duration;
        mTweenA.delay = delay;

        if (call != null)
        {
            mTweenA.SetOnFinished(call);
        }

        tweenList.Add(mTweenA);
    }

    public virtual void Death()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            tweenList[i].enabled = false;
            tweenList[i].ResetToBeginning();
        }

        if (mTransform != null)
        {
            // (-2000,-2000,0) moves the element far from the origin instead of deactivating it.
            mTransform.localPosition = new Vector3(-2000, -2000, 0);
        }

        IsLife = false;
    }

    /// <summary>
    /// Same steps as Death; subclasses can override the two separately.
    /// </summary>
    public virtual void Break()
    {
        for (int i = 0; i < tweenList.Count; i++)
        {
            tweenList[i].enabled = false;
            tweenList[i].ResetToBeginning();
        }

        if (mTransform != null)
        {
            mTransform.localPosition = new Vector3(-2000, -2000, 0);
        }

        IsLife = false;
    }

    public virtual void Clear()
    {
        // Object.Destroy removes the components only at the end of the frame, and clearing the
        // list stops Play and Death from touching them.
        for (int i = tweenList.Count - 1; i >= 0; i--)
        {
            Object.Destroy(tweenList[i]);
        }

        tweenList.Clear();
    }
}
