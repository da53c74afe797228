/*
 * Shows or hides a UI marker depending on whether any of its notify types is flagged isShow in
 * NotifyMgr. AddCondition records a type and subscribes UpdateView, so any of those events
 * re-evaluates all types and the marker stays visible while at least one is active. Clear and
 * OnDestroy unsubscribe every recorded type.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

public class NotifyItem : ItemBase
{
    public bool IsState = false;

    List<NotifyType> m_aryType = new List<NotifyType>();

    public NotifyItem(GameObject go) {
        this.mTransform = go.transform;
    }
    public NotifyItem(GameObject go, NotifyType type)
    {
        this.mTransform = go.transform;
        AddCondition(type);
    }

    public NotifyItem(Transform trans)
    {
        this.mTransform = trans;
    }

    public NotifyItem(Transform trans,NotifyType type)
    {
        this.mTransform = trans;
        AddCondition(type);
    }

    public void Play()
    {
        for (int i = 0; i < m_aryType.Count; i++)
        {
            // Forces a refresh from the current state without waiting for an event.
            UpdateView(new ZEvent(m_aryType[i].ToString(), ALDAREX.NotifyMgr.GetNotifyVo(m_aryType[i])));
        }
    }

    public void AddCondition(NotifyType type)
    {
        m_aryType.Add(type);
        ALDAREX.NotifyMgr.AddNotifyEvent(type, UpdateView);
    }

    public void RemoveCondition(NotifyType type)
    {
        m_aryType.Remove(type);
        ALDAREX.NotifyMgr.RemoveNotifyEvent(type, UpdateView);
    }

    public void SetID(uint id)
    {
        mTransform.GetComponent<NotifyP>().ID = id;
    }
	public void SetDepth(int depth){
		mTransform.GetComponent<UISprite> ().depth = depth;
	}
    public void SetShowState(bool state)
    {
        IsState = state;

        // A missing transform unsubscribes everything instead of toggling.
        if (mTransform == null)
        {
            Clear();
            return;
        }

        mTransform.gameObject.SetActive(state);
    }

    void UpdateView(ZEvent ev)
    {
        SetShowState(IsShow());
    }


    /// <summary>
    /// Returns true on the first type whose NotifyVo has isShow set, and false when no types are
    /// registered.
    /// </summary>
    bool IsShow()
    {
        for (int i = 0; i < m_aryType.Count; i++)
        {
            if (ALDAREX.NotifyMgr.GetNotifyVo(m_aryType[i]).isShow)
            {
                return true;
            }
        }
        return false;
    }

    public void Clear()
    {
        for (int i = 0; i < m_aryType.Count; i++)
        {
            ALDAREX.NotifyMgr.RemoveNotifyEvent(m_aryType[i], UpdateView);
        }
        m_aryType.Clear();
    }

    public override void OnDestroy()
	{
        Clear();

        base.OnDestroy();
	}
}
