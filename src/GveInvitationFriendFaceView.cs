/*
 * Pre-creates seven GveBuddyItem rows under MUI_BuddyList_warp when the view wakes, keyed by their
 * GameObject. On destroy, the pool is passed to UI.ItemBase.ClearItemBase.
 */
using System.Collections.Generic;
using UnityEngine;

public class GveInvitationFriendFaceView : GveInvitationFriendUIPanel
{
    public Dictionary<GameObject, GveBuddyItem> buddyItemDic = new Dictionary<GameObject, GveBuddyItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        for (int i = 0; i < 7; i++)
        {
            GameObject go = NGUITools.AddChild(MUI_BuddyList_warp.gameObject, BuddyItem_go);
            // Each row starts inactive, and nothing in this class activates it.
            go.SetActive(false);
            GveBuddyItem item = new GveBuddyItem();
            item.OnAwake(go);
            buddyItemDic.Add(go, item);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(buddyItemDic);
    }
}
