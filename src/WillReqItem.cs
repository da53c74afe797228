/*
 * One row in a list of teams the player may ask to join. SetView binds a GveAskTeamInfo: leader
 * name, chapter name, difficulty sprite, power requirement and the leader's head icon. The join
 * button is enabled and tinted white only when info.isCanReq() is true. Clicking join first checks
 * the power requirement and then the weekly counters from GetWeekInfoByType, and on that basis
 * either sends ReqJoinTeam at once, asks for confirmation first, or only shows a message. The info
 * reference stored by SetView is what the click handler reads.
 */
using ZMG;
using CEvent;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WillReqItem : UI.ItemBase
{
    [HideInInspector]
    public UISprite different_sp;
    [HideInInspector]
    public UILabel differentDes_txt;
    [HideInInspector]
    public GameObject JoinBtn_go;
    [HideInInspector]
    public UILabel JoinDes_txt;
    [HideInInspector]
    public GameObject ReqState_go;
    [HideInInspector]
    public UILabel ChaperNameDes_txt;
    [HideInInspector]
    public UILabel leaderName_txt;
    [HideInInspector]
    public UILabel leaderNameDes_txt;
    [HideInInspector]
    public UILabel selectNeedDes_txt;
    [HideInInspector]
    public UILabel selectNeedPower_txt;
    [HideInInspector]
    public UIGrid teamPlayerList_grd;
    [HideInInspector]
    public GameObject player00_go;
    [HideInInspector]
    public GameObject player01_go;
    [HideInInspector]
    public GameObject player02_go;
    [HideInInspector]
    public GameObject player03_go;

    UISprite JoinBtn_sp;

    BoxCollider JoinBtn_box;

    public int index = 0;

    GveData _data;

    /// <summary>
    /// Last bound team; while it is null the row's labels are left unchanged and join clicks do
    /// nothing.
    /// </summary>
    GveAskTeamInfo info = null;

    /// <summary>
    /// Holds a wrapper for player00 only; the icon callback in SetView indexes into it.
    /// </summary>
    List<InstanceIconItem> IconList = new List<InstanceIconItem>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        different_sp = mTransform.Find("different_sp").GetComponent<UISprite>();
        differentDes_txt = mTransform.Find("different_sp/differentDes_txt").GetComponent<UILabel>();
        JoinBtn_go = mTransform.Find("JoinBtn_go").gameObject;
        JoinDes_txt = mTransform.Find("JoinBtn_go/JoinDes_txt").GetComponent<UILabel>();
        ReqState_go = mTransform.Find("ReqState_go").gameObject;
        ChaperNameDes_txt = mTransform.Find("ChaperNameDes_txt").GetComponent<UILabel>();
        leaderName_txt = mTransform.Find("leaderName_txt").GetComponent<UILabel>();
        leaderNameDes_txt = mTransform.Find("leaderNameDes_txt").GetComponent<UILabel>();
        selectNeedDes_txt = mTransform.Find("selectNeedDes_txt").GetComponent<UILabel>();
        selectNeedPower_txt = mTransform.Find("selectNeedDes_txt/selectNeedPower_txt").GetComponent<UILabel>();
        teamPlayerList_grd = mTransform.Find("teamPlayerList_grd").GetComponent<UIGrid>();
        player00_go = mTransform.Find("teamPlayerList_grd/player00_go").gameObject;
        player01_go = mTransform.Find("teamPlayerList_grd/player01_go").gameObject;
        player02_go = mTransform.Find("teamPlayerList_grd/player02_go").gameObject;
        player03_go = mTransform.Find("teamPlayerList_grd/player03_go").gameObject;

        JoinBtn_sp = JoinBtn_go.GetComponent<UISprite>();

        JoinBtn_box = JoinBtn_go.GetComponent<BoxCollider>();

        IconList.Add(new InstanceIconItem(player00_go, IconType.Icon_player));

        _data = ALDAREX.GameDataMgr.gveData;

        UIEventListener.Get(JoinBtn_go).onClick = ReqJionTeam;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        different_sp = null;
        differentDes_txt = null;
        JoinBtn_go = null;
        JoinDes_txt = null;
        ReqState_go = null;
        ChaperNameDes_txt = null;
        leaderName_txt = null;
        leaderNameDes_txt = null;
        selectNeedDes_txt = null;
        selectNeedPower_txt = null;
        teamPlayerList_grd = null;
        player00_go = null;
        player01_go = null;
        player02_go = null;
        player03_go = null;

        JoinBtn_sp = null;

        JoinBtn_box = null;

        ClearItemBase(IconList);

        index = 0;
    }

    public void SetView(GveAskTeamInfo info)
    {
        this.info = info;

        if (info != null)
        {
            leaderName_txt.text = info.leaderName;
            ChaperNameDes_txt.text = info.ChapterName;

            different_sp.spriteName = _data.GetTogSpriteName(info.difType);

            selectNeedPower_txt.text = info.needPowerDes;

            // The request-state sprite is cleared on each rebind.
            ReqState_go.GetComponent<UISprite>().spriteName = "";
            // One flag drives both the collider and the tint: white and clickable when a request
            // is allowed, black and unclickable otherwise.
            BtnState(info.isCanReq(), info.isCanReq());

            if (info.leaderData != null && IconList != null && IconList.Count > 0)
            {
                // The callback receives index ii, which is 0 here, and fills that icon's head and
                // frame; the list is checked again inside the callback.
                IconList[0].SetIconType(0, (ii) =>
                {
                    if (IconList != null && IconList.Count > 0)
                    {
                        IconList[ii].PlayerIcon.InitHeadOrFrame(info.leaderData.headID, info.leaderData.headFrameID);
                    }
                });
            }
        }
    }

    public void BtnState(bool isBoxOpen, bool isColor)
    {
        JoinBtn_box.enabled = isBoxOpen;
        JoinBtn_sp.color = isColor ? Color.white : Color.black;
    }

    public void OpenSureFace(string content, Action[] backCalls = null)
    {
        // Title and button labels come from fixed UI string IDs; backCalls are passed to the
        // confirm face unchanged and default to null.
        ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(1000), content, JSUtil.FormatUIString(400062), JSUtil.FormatUIString(1006), backCalls);
    }

    public void ReqJionTeam(GameObject go)
    {
        if (info != null)
        {
            // Not enough power: a tip is shown and no request is sent.
            if (!info.isEnoughNeedPower)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON_TIP, FLOAT_TEXT_TYPE.NORMAL, JSUtil.FormatUIString(200250));
                return;
            }

            GveWeekInfo week = _data.GetWeekInfoByType(info.fbType);
            // When no week info exists for info.fbType, the click does nothing.
            if (week != null)
            {
                // With neither help count nor reward count left, only a message is shown and there
                // is no way to join from here.
                if (!week.isHaveLeftHelpCount() && !week.isHaveRewardCount())
                {
                    OpenSureFace(JSUtil.FormatUIString(200292));
                    return;
                }

                // Today's entry limit reached: if help count is left, a confirmation quoting the
                // weekly help count leads to the join, whether or not rewards remain. With no help
                // count left, only a message is shown: 200294 if rewards remain, 200292 otherwise.
                if (week.isMaxEnterToday())
                {
                    if (week.isHaveRewardCount())
                    {
                        if (week.isHaveLeftHelpCount())
                        {
                            OpenSureFace(JSUtil.FormatUIString(200293, week.fbLeftHelpCount_Week), new Action[]
                            {
                                ()=>
                                {
                                    // The lambda reads the info field when it runs after
                                    // confirmation, not when the button was clicked.
                                    MsgGve.Instance.ReqJoinTeam(info.teamUid, info.fbType, 1);
                                }
                            });
                        }
                        else
                        {
                            OpenSureFace(JSUtil.FormatUIString(200294));
                        }
                    }
                    else
                    {
                        if (week.isHaveLeftHelpCount())
                        {
                            OpenSureFace(JSUtil.FormatUIString(200293, week.fbLeftHelpCount_Week), new Action[]
                            {
                                ()=>
                                {
                                    MsgGve.Instance.ReqJoinTeam(info.teamUid, info.fbType, 1);
                                }
                            });
                        }
                        else
                        {
                            OpenSureFace(JSUtil.FormatUIString(200292));
                        }
                    }
                }
                else
                {
                    // Limit not reached: with rewards left the join is sent at once. With none,
                    // help count must be left (given the check above), so a confirmation quoting
                    // it comes first.
                    if (week.isHaveRewardCount())
                    {
                        // The third argument is 1 on every join path in this method.
                        MsgGve.Instance.ReqJoinTeam(info.teamUid, info.fbType, 1);
                    }
                    else
                    {
                        OpenSureFace(JSUtil.FormatUIString(200295, week.fbLeftHelpCount_Week), new Action[]
                            {
                                ()=>
                                {
                                    MsgGve.Instance.ReqJoinTeam(info.teamUid, info.fbType, 1);
                                }
                            });
                    }
                }
            }
        }
    }
}
