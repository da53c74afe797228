/*
 * Caches the tween and transform components found on the VS object, the two background objects and
 * the left and right info objects when the panel awakes. It also wraps each child of the two icon
 * grids in a hero InstanceIconItem. The cached tweens are public fields that other code drives.
 * The two team lists are filled once, on awake, and are released through ItemBase.ClearItemBase
 * before the base panel is torn down.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class CrossBossBattleFaceView : CrossBossBattleUIPanel
{
    public List<InstanceIconItem> LeftTeamList = new List<InstanceIconItem>();
    public List<InstanceIconItem> RightTeamList = new List<InstanceIconItem>();

    public TweenScale vsTs;
    public TweenScale leftBgTs;
    public TweenScale rightBgTs;
    public TweenScale leftScale;
    public TweenScale rightScale;
    public Transform leftTf; //左侧资料pn
    public Transform rightTf; //右侧資料pn
    public TweenPosition leftInfoTwpos; // mGroup左侧tween，出场收起。
    public TweenPosition rightInfoTwpos; // mGroup右侧tween，出场收起。
    public TweenPosition leftShakeTwPos;
    public TweenPosition rightShakeTwPos;
    public TweenAlpha leftRedFlashTA; // mdt调用
    public TweenAlpha rightRedFlashTA; // mdt调用

    public override void OnAwake(GameObject go)
    {
        // Runs the base first. VS_go, leftInfo_go, the icon grids and the other _go, _sp and _grd
        // fields read below are not declared here, so they come from CrossBossBattleUIPanel.
        base.OnAwake(go);

        vsTs = VS_go.GetComponent<TweenScale>();
        leftBgTs = leftBGAlpha_go.GetComponent<TweenScale>();
        rightBgTs = rightBGAlpha_go.GetComponent<TweenScale>();
        leftScale = leftInfo_go.GetComponent<TweenScale>();
        rightScale = rightInfo_go.GetComponent<TweenScale>();

        leftInfoTwpos = leftInfo_go.GetComponent<TweenPosition>();
        rightInfoTwpos = rightInfo_go.GetComponent<TweenPosition>();

        // AddComponent always adds a new TweenPosition, so the shake tweens are separate
        // components from the ones returned by GetComponent just above.
        leftShakeTwPos = leftInfo_go.AddComponent<TweenPosition>();
        rightShakeTwPos = rightInfo_go.AddComponent<TweenPosition>();

        leftTf = leftInfo_go.GetComponent<Transform>();
        rightTf = rightInfo_go.GetComponent<Transform>();

        leftRedFlashTA = leftRedFlash_sp.GetComponent<TweenAlpha>();
        rightRedFlashTA = rightRedFlash_sp.GetComponent<TweenAlpha>();

        // Adds one item per grid child that exists at awake, in sibling order, so each list's
        // length equals its grid's child count at that moment.
        for (int i = 0; i < leftIconList_grd.transform.childCount; i++)
        {
            LeftTeamList.Add(new InstanceIconItem(leftIconList_grd.transform.GetChild(i).gameObject, IconType.Icon_hero));
        }
        for (int i = 0; i < rightIconList_grd.transform.childCount; i++)
        {
            RightTeamList.Add(new InstanceIconItem(rightIconList_grd.transform.GetChild(i).gameObject, IconType.Icon_hero));
        }
    }

    public override void OnDestroy()
    {
        // Team items are cleared before base.OnDestroy runs.
        ItemBase.ClearItemBase(LeftTeamList);
        ItemBase.ClearItemBase(RightTeamList);
        base.OnDestroy();
    }
}
