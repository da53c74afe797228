/*
 * Mediates the activity main panel. OnInit builds one NationalPropItem per entry of the data's
 * show-prop list and collects the atlas sprite names containing "tx1_" as frames for a flowing
 * effect. OnOpen subscribes to the activity events, registers for per-frame updates and requests
 * main info from the server. Each main-info or get-reward event refreshes the draw count, the prop
 * grid and the box slots, then sets the countdown and effect flags that ZUpdate reads. OnClose
 * unsubscribes and clears those flags, so ZUpdate leaves the view alone until data arrives again
 * after the next open.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using ZMG;
using UnityEngine;
/// <summary>
/// 国庆主界面
/// </summary>
public class NationalMainFaceMdt : MediatorBase<NationalMainFaceView>, IZUpdate
{
    /// <summary>
    /// Index into effNameList of the next effect frame; it wraps to 0 once it reaches the list's
    /// count.
    /// </summary>
    private int spIndex = 0;
    private double lastUpTime = 0;
    /// <summary>
    /// Interval between effect frames, in the same units as TimeMgr.serverTime, checked against
    /// lastUpTime in ZUpdate.
    /// </summary>
    private double gapUpTime = 0.06;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.NationalMainFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }
    private bool isUpdateEff = false;

    private List<string> effNameList = new List<string>();
    /// <summary>
    /// Prop items whose entry has type First; rebuilt on each UpdatePropShowView and animated by
    /// ZUpdate.
    /// </summary>
    private List<NationalPropItem> effItemList = new List<NationalPropItem>();
    private List<NationalPropItem> PropItemList = new List<NationalPropItem>();

    NationalData data = null;
    private bool isTimeBegionDown = false;
    private double lastReqTime = 0;
    public override void OnInit()
    {
        view.drawDes_txt.text = JSUtil.FormatUIString(200087);
        view.downTimeDes_txt.text = JSUtil.FormatUIString(200088);

        view.curIntgerDes_txt.text = JSUtil.FormatUIString(200095);

        UIEventListener.Get(view.Button_draw_go).onClick = OnClickDrawBtn;
        UIEventListener.Get(view.DaliyTask_go).onClick = OnClickDaliyTaskBtn;

        UIEventListener.Get(view.HelpInfo_go).onClick = OnClick_HelpInfoBtn;

        data = ALDAREX.GameDataMgr.nationalData;

        // The item count is fixed here from the list length at init, and UpdatePropShowView later
        // indexes the data list by these items, so that list must be at least this long at every
        // refresh.
        for (int i = 0; i < data.GetShowPropList().Count; i++)
        {
            GameObject go = GameObject_Instantiate.Instantiate<GameObject>(view.propItem_go);
            GameObject_Hierarchy.ChangeParent(go, view.showPropList_grd.gameObject);

            NationalPropItem item = new NationalPropItem();
            item.OnAwake(go);

            PropItemList.Add(item);
        }

        // Reads the atlas through the first item, so the show list needs at least one entry at
        // init; matching names are kept in atlas order as the effect frames.
        List<UISpriteData> allSp = PropItemList[0].liuguang_sp.atlas.spriteList;
        for (int i = 0; i < allSp.Count; i++)
        {
            if (allSp[i].name.Contains("tx1_"))
            {
                effNameList.Add(allSp[i].name);
            }
        }
    }

    public override void OnOpen()
    {
        CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGETILENAME", ""));
        CEvent.ZEventCenter.AddEventListener("EV_NATIONALMAININFO", UpdateUIView);
        CEvent.ZEventCenter.AddEventListener("EV_NATIONALGETREWARD", UpdateUIView);
        CEvent.ZEventCenter.AddEventListener("EV_NATIONALJIFENBAOXIANG", UpdateBoxListView);

        CEvent.ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", UpdateCloseFace);

        isUpdateEff = false;
        isTimeBegionDown = false;

        AllUpdate.AddUpdate(this);

        // Puts the prop list panel one depth above this panel so the props draw on top of it.
        view.showPropList_pn.depth = view.depth + 1;

        //界面出来后请求界面数据
        MsgNational.Instance.ReqNationalMainInfo();
    }

    public override void OnClose()
    {
        isUpdateEff = false;
        isTimeBegionDown = false;

        CEvent.ZEventCenter.RemoveEventListener("EV_NATIONALMAININFO", UpdateUIView);
        CEvent.ZEventCenter.RemoveEventListener("EV_NATIONALGETREWARD", UpdateUIView);
        CEvent.ZEventCenter.RemoveEventListener("EV_NATIONALJIFENBAOXIANG", UpdateBoxListView);

        CEvent.ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", UpdateCloseFace);

        AllUpdate.RemoveUpdate(this);
    }

    public override void OnDestroy()
    {
        data = null;
        ItemBase.ClearItemBase<NationalPropItem>(PropItemList);
    }

    /// <summary>
    /// Shared handler for the main-info and get-reward events, and the event argument is not read.
    /// The flags are set last, so the countdown and effect only start once the data has been
    /// filled.
    /// </summary>
    public void UpdateUIView(ZEvent ev)
    {
        view.drawNum_txt.text = data.leftCount.ToString();

        UpdatePropShowView();

        UpdateBoxListView(null);

        isTimeBegionDown = true;
        isUpdateEff = true;
    }

    public void UpdatePropShowView()
    {
        effItemList.Clear();

        List<NationalProp> unit = data.GetShowPropList();
        for (int i = 0; i < PropItemList.Count; i++)
        {
            PropItemList[i].SetPropItemView(unit[i]);

            // A null entry still goes to SetPropItemView, which hides that item, but it is never
            // added to the effect list.
            if (unit[i] != null && unit[i].type == NationalType.First)
            {
                effItemList.Add(PropItemList[i]);
            }
        }

        view.showPropList_grd.repositionNow = true;
    }

    public void UpdateBoxListView(ZEvent ev)
    {
        view.drawRedPoint_go.SetActive(data.isRedPointShow());

        view.curIntger_txt.text = data.curIntger.ToString();
        // Fill ratio of current to max points in float math; for example, 30 and 120 give 0.25.
        view.fillAmount_sp.fillAmount = data.curIntger * 1.0f / data.maxIntger;

        // Iterates over the view's three box slots, so the box data list needs at least that many
        // entries, paired by the same index.
        for (int i = 0; i < view.boxItemList.Count; i++)
        {
            view.boxItemList[i].UpdateBoxView(data.GetBoxDataList()[i], i);
        }
    }
    private double limitReqTime = 1.3;
    public void OnClickDrawBtn(GameObject go)
    {
        // Throttles draw requests. A click within limitReqTime of the last accepted click shows a
        // warning and is dropped; with the last click at 100.0, a click at 101.0 is rejected and a
        // click at 101.4 passes.
        if (TimeMgr.serverTime - lastReqTime <= limitReqTime)
        {
            FLOAT_TEXT_ID ft = FLOAT_TEXT_ID.ERROR_INFO;     //自定义错误提示信息
            FloatTextMgr.FloatText(ft, 0, JSUtil.FormatUIString(50124));
            return;
        }
        // Stamped before the count check, so a click refused because no draws are left still
        // restarts the throttle window.
        lastReqTime = TimeMgr.serverTime;

        if (data.leftCount <= 0)
        {
            FLOAT_TEXT_ID ft = FLOAT_TEXT_ID.ERROR_INFO;     //自定义错误提示信息
            FloatTextMgr.FloatText(ft, 0, JSUtil.FormatUIString(200092));
            return;
        }


        MsgNational.Instance.ReqNationalGetReward();
    }

    public void OnClickDaliyTaskBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenNationalTaskFace(ActitityType.National, 200086, 200089);
    }

    public void UpdateCloseFace(ZEvent ev)
    {
        // Once the activity data no longer lists this activity, the main, box and task panels are
        // closed together.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.National))
        {
            ALDAREX.FaceCenter.CloseNationalMainFace();
            ALDAREX.FaceCenter.CloseNationalBoxFace();
            ALDAREX.FaceCenter.CloseNationalTaskFace();
        }
    }

    public void ZUpdate()
    {
        if (isTimeBegionDown)
        {
            // The remaining time is clamped to 0 once server time passes the end time, then
            // truncated to int for formatting.
            view.downTime_txt.text = JSUtil.FormatStrTime_CH_day(ALDAREX.GameDataMgr.nationalData.activityEndTime >= TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.nationalData.activityEndTime - TimeMgr.serverTime) : 0);
        }

        if (isUpdateEff && TimeMgr.serverTime - lastUpTime >= gapUpTime)
        {
            // All First-type items show the same frame, which advances at most once per gapUpTime.
            // effNameList must be non-empty whenever effect items exist.
            for (int i = 0; i < effItemList.Count; i++)
            {
                effItemList[i].liuguang_sp.spriteName = effNameList[spIndex];

            }
            lastUpTime = TimeMgr.serverTime;

            spIndex++;
            if (spIndex >= effNameList.Count)
            {
                spIndex = 0;
            }
        }
    }
    void OnClick_HelpInfoBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(4957), JSUtil.FormatUIString(200093));
    }
}
