/*
 * Drives one row of the quick-sweep list from a QuickSweepCheckUnit and the shared quickSweepData.
 * OnAwake caches the child widgets and hooks three click handlers. Init then fills the labels,
 * decides which widgets are visible from toggleType, and runs a per-type branch that fills
 * descriptions, reward icons and button colours. Clicks are routed by toggleType and CheckType to
 * message requests, page jumps or confirm dialogs. ZUpdate ticks the sweep cooldown and the pet
 * adventure timer, and does nothing until Init has set isOpening or isPetTimeAct.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;

/// <summary>
/// 快速扫荡列表项
/// </summary>
public class QuickSweepCheckItem : UI.ItemBase
{
    /// <summary>
    /// Resource path of the row prefab, exposed as a constant; nothing in this class reads it.
    /// </summary>
    public const string NAME = "UI/QuickSweepUI/QuickSweepCheckItem.prefab";

    // 物体
    public UISprite Function_sp;              // 功能框子物体
    public UILabel CD_txt;                    // 只有CD状态的，显示倒计时    
    public UILabel des1sweep_txt;            // 简介
    public UILabel name_txt;                 // 标题
    public UILabel des2sweep_txt;            // 没有开始的情况显式的内容
    public UILabel Function_txt;             // 按钮状态的显示文字
    public UILabel giftBtntxt_txt;           // 显示奖励次数
    public UILabel ResetBtntxt_txt;          // 在试炼中显示重置花费
    public UILabel FunctionGoTo_txt;         // 进入按钮文字显式
    public UILabel FunctionSweep_txt;        // 扫荡按钮 显式文字
    /// <summary>
    /// Shown in place of giftBtntxt_txt when exactly one free totem turn is left, as decided in
    /// UpdateCostTotemCount.
    /// </summary>
    public UILabel giftfreeBtntxt_txt;
    public UILabel FunctionSweeptimes_txt;   // 扫荡次数
    public UISprite globicon_sp;             // 当前体力或者元宝sp
    public UISprite gifticon_sp;             // 当前奖励的sp
    public UISprite FunctionGoTo_sp;         // 进入按钮sp
    /// <summary>
    /// Row icon; UpdateLabel sets its sprite name from unit.spriteName.
    /// </summary>
    public UISprite FunctionIcon_sp;
    public UISprite FunctionSweep_sp;        // 扫荡按钮代码外层大框
    public UIPanel Item_pn;                  // 道具面板
    private UIScrollView scrollView;         // 道具滚动列表
    public GameObject GridBtn_go;            // 道具滚动列表挂载
    /// <summary>
    /// UIGrid on GridBtn_go. cloneIcon parents new reward icons under it, and UpdateIcon
    /// repositions it after filling them.
    /// </summary>
    private UIGrid wrapContent;
    public GameObject jiangLi_go;            // 道具框
    /// <summary>
    /// Pool of reward icons cloned from jiangLi_go. It only grows; entries beyond the current need
    /// are hidden, not removed.
    /// </summary>
    List<QuickSweepIconItem> iconList = new List<QuickSweepIconItem>();



    /// <summary>
    /// Row model passed to Init; every handler and update reads type, toggleType, times and state
    /// from it.
    /// </summary>
    private QuickSweepCheckUnit unit;
    /// <summary>
    /// Shared quick-sweep data, fetched in Init, so it is null until Init runs.
    /// </summary>
    private QuickSweepData data;

    /// <summary>
    /// Server time at which the sweep cooldown ends, or 0 when the cooldown is 10000 or more, so
    /// the cooldown checks against it always pass.
    /// </summary>
    private double aimSerTime;
    /// <summary>
    /// Set in UpdateCheckTimes; while true, ZUpdate rewrites the cooldown label each tick until
    /// aimSerTime is reached.
    /// </summary>
    private bool isOpening;
    /// <summary>
    /// While true, ZUpdate shows the pet adventure countdown; UpdateGiftButtonState narrows it to
    /// pets in the running state.
    /// </summary>
    private bool isPetTimeAct;
    /// <summary>
    /// Next server time at which ZUpdate refreshes the pet reward icons. It starts at 0, so the
    /// first tick with a running pet refreshes at once.
    /// </summary>
    private double shouldUpdateTime;

    /// <summary>
    /// Looks up every widget by a fixed child path, so renaming or moving a child in the prefab
    /// makes Find return null and the GetComponent call throw.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        CD_txt = mTransform.Find("CD_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        des1sweep_txt = mTransform.Find("des1sweep_txt").GetComponent<UILabel>();
        des2sweep_txt = mTransform.Find("des2sweep_txt").GetComponent<UILabel>();
        Function_sp = mTransform.Find("Function_sp").GetComponent<UISprite>();
        Function_txt = mTransform.Find("Function_sp/Function_txt").GetComponent<UILabel>();
        FunctionGoTo_sp = mTransform.Find("FunctionGoTo_sp").GetComponent<UISprite>();
        FunctionGoTo_txt = mTransform.Find("FunctionGoTo_sp/FunctionGoTo_txt").GetComponent<UILabel>();
        FunctionSweep_sp = mTransform.Find("FunctionSweep_sp").GetComponent<UISprite>();
        FunctionSweep_txt = mTransform.Find("FunctionSweep_sp/FunctionSweep_txt").GetComponent<UILabel>();
        FunctionSweeptimes_txt = mTransform.Find("FunctionSweep_sp/FunctionSweeptimes_txt").GetComponent<UILabel>();
        FunctionIcon_sp = mTransform.Find("FunctionIcon_sp").GetComponent<UISprite>();
        ResetBtntxt_txt = mTransform.Find("FunctionSweep_sp/ResetBtntxt_txt").GetComponent<UILabel>();
        giftBtntxt_txt = mTransform.Find("Function_sp/giftBtntxt_txt").GetComponent<UILabel>();
        giftfreeBtntxt_txt = mTransform.Find("Function_sp/giftfreeBtntxt_txt").GetComponent<UILabel>();
        globicon_sp = mTransform.Find("FunctionSweep_sp/ResetBtntxt_txt/globicon_sp").GetComponent<UISprite>();
        // Found relative to giftBtntxt_txt, so this line must come after the one that assigns that
        // label.
        gifticon_sp = giftBtntxt_txt.transform.Find("gifticon_sp").GetComponent<UISprite>();
        Item_pn = mTransform.Find("Item_pn").GetComponent<UIPanel>();
        // The scroll view sits on the same object as Item_pn; the Update*Icon methods pass its
        // UIPanel to SettingScrollView.
        scrollView = Item_pn.GetComponent<UIScrollView>();
        GridBtn_go = mTransform.Find("Item_pn/GridBtn_go").gameObject;
        wrapContent = GridBtn_go.GetComponent<UIGrid>();
        jiangLi_go = mTransform.Find("Item_pn/jiangLi_go").gameObject;

        // Function_sp serves Task and Activity rows, while the GoTo and Sweep buttons serve Check
        // rows; UpdateSetActive shows only the matching set.
        UIEventListener.Get(Function_sp.gameObject).onClick = OnFunctionClick;
        UIEventListener.Get(FunctionGoTo_sp.gameObject).onClick = OnFunctionGoToClick;
        UIEventListener.Get(FunctionSweep_sp.gameObject).onClick = OnFunctionSweepClick;

    }

    /// <summary>
    /// Drops the widget references and empties iconList. No GameObject is destroyed in this method.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Function_sp = null;
        Function_txt = null;
        FunctionGoTo_sp = null;
        FunctionGoTo_txt = null;
        FunctionSweep_sp = null;
        FunctionSweep_txt = null;
        FunctionSweeptimes_txt = null;
        CD_txt = null;
        name_txt = null;
        des1sweep_txt = null;
        des2sweep_txt = null;
        FunctionIcon_sp = null;
        giftBtntxt_txt = null;
        giftfreeBtntxt_txt = null;
        ResetBtntxt_txt = null;
        globicon_sp = null;
        gifticon_sp = null;
        Item_pn = null;
        scrollView = null;
        GridBtn_go = null;
        wrapContent = null;
        jiangLi_go = null;
        iconList.Clear();
    }

    /// <summary>
    /// Can be called again with a new unit, since it re-reads shared data and rewrites every field
    /// it uses. UpdateLabel and UpdateSetActive run first because the type branches below may
    /// re-show widgets that UpdateSetActive hid, such as CD_txt and des2sweep_txt for pet rows.
    /// </summary>
    public void Init(QuickSweepCheckUnit _unit)
    {
        data = ALDAREX.GameDataMgr.quickSweepData;
        unit = _unit;

        UpdateLabel();
        UpdateSetActive();

        // 根据不同类型区分
        switch (unit.toggleType)
        {
            case QuickSweepType.Check:
                // Must run before UpdateColor, which compares server time with the aimSerTime set
                // here.
                UpdateCheckTimes();
                UpdateColor();
                UpdateSweepDes2();
                break;
            case QuickSweepType.Task:
                UpdateTaskDes();
                UpdateTaskButtonState();
                break;
            case QuickSweepType.Activity:
                // Activity rows get their reward icons before the button state is set; other
                // toggle types never touch the icon grid.
                UpdateIcon();
                UpdateGiftButtonState();
                break;
        }

    }
    #region event
    private void OnFunctionClick(GameObject go)
    {
        // Check rows are not handled here because their Function_sp is hidden and they use the
        // GoTo and Sweep buttons instead.
        switch (unit.toggleType)
        {
            case QuickSweepType.Task:
                TaskClick();
                break;
            case QuickSweepType.Activity:
                ActivityClick();
                break;
        }
    }

    private void OnFunctionGoToClick(GameObject go)
    {
        // Two passes. The first refuses the jump for the daily-style types when no times are left;
        // the second maps each type to its destination.
        switch (unit.type)
        {
            case CheckType.TaiXu:
            case CheckType.DailyGood:
            case CheckType.DailyExp:
            case CheckType.DailyEquipRefine:
            case CheckType.DailyBaoRefine:
            case CheckType.DailyBaoExp:
            case CheckType.DailyHammer:
            case CheckType.MingJiangCe:
                // GVE, ProvingGrounps, Kruunu and MingRenTang are not in this guard, so they can
                // be entered even with zero times.
                if (unit.times <= 0)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600480));
                    return;
                }
                break;
        }
        switch (unit.type)
        {
            case CheckType.TaiXu:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(201);
                break;
            case CheckType.DailyGood:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(11001);
                break;
            case CheckType.DailyExp:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(12001);
                break;
            case CheckType.DailyEquipRefine:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(13001);
                break;
            case CheckType.DailyBaoRefine:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(15001);
                break;
            case CheckType.DailyBaoExp:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(14001);
                break;
            case CheckType.DailyHammer:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(14002);
                break;
            case CheckType.GVE:
                // GVE requests week info instead of calling FaceGoto.
                MsgGve.Instance.ReqWeekInfo(true);
                break;
            case CheckType.ProvingGrounps:
                // The only GoTo branch that changes shared state: it clears data.isQuickSweep
                // before jumping.
                data.isQuickSweep = false;
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(401);
                break;
            case CheckType.Kruunu:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(1800);// 皇陵
                break;
            case CheckType.MingRenTang:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(403);
                break;
            case CheckType.MingJiangCe:
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto(3016);
                break;
        }
    }

    private void OnFunctionSweepClick(GameObject go)
    {
        // Unlike the GoTo button, this guard covers every type, so no sweep request leaves the row
        // when times is zero or negative.
        if (unit.times <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600461));
            return;
        }
        switch (unit.type)
        {
            case CheckType.TaiXu:
            case CheckType.DailyGood:
            case CheckType.DailyExp:
            case CheckType.DailyEquipRefine:
            case CheckType.DailyBaoRefine:
            case CheckType.DailyBaoExp:
            case CheckType.DailyHammer:
            case CheckType.MingJiangCe:
                TaiXuOrDailyClick();
                break;
            case CheckType.GVE:
                GVEClick();
                break;
            case CheckType.ProvingGrounps:
                ProvingGrounpsClick();
                break;
            case CheckType.Kruunu:
                KruunuClick();
                break;
            case CheckType.MingRenTang:
                // Hall of fame sweeps are handed to the shared data object, with no checks in this
                // class beyond the times guard.
                data.EnterHallOfFameSweep();
                break;
        }
    }
    #endregion

    #region update
    private void UpdateIcon()
    {
        // One depth above the info panel so the clipped icons draw over it. The 13-unit shift
        // right paired with a -13 clip offset keeps the clip region where it was horizontally.
        Item_pn.depth = ALDAREX.FaceCenter.quickSweepFaceMdt.view.Info_pn.depth + 1;
        Item_pn.transform.localPosition = new Vector3(13, 0, 0);
        Item_pn.clipOffset = new Vector2(-13, -30);
        switch (unit.type)
        {
            case CheckType.QianDao:
                UpdateSign();
                break;
            case CheckType.vipLiBao:
                UpdateVIPAwardIcon();
                break;
            case CheckType.DengLuAward:
                Update7DayAwardIcon();
                break;
            case CheckType.WangZheTouZi:
                UpdataWangZhe();
                break;
            case CheckType.ChongWuTanSuo1:
            case CheckType.ChongWuTanSuo2:
            case CheckType.ChongWuTanSuo3:
            case CheckType.ChongWuTanSuo4:
                UpdatePetAdventure();
                break;
        }
        // Set after the type branch so the grid lays out the icons that branch just cloned and
        // filled; the grid position is then reset to a fixed spot.
        wrapContent.repositionNow = true;
        wrapContent.SelectItem(0);
        GridBtn_go.transform.localPosition = new Vector3(-290, -30, 0);
    }

    private void UpdateLabel()
    {
        // Copies name, description and icon straight from the unit; nothing else in this class
        // rewrites name_txt or des1sweep_txt.
        name_txt.text = unit.name;
        des1sweep_txt.text = unit.des;
        FunctionIcon_sp.spriteName = unit.spriteName;
    }

    private void UpdateSetActive()
    {
        // 判断是否是宠物打宝挂机，是需要显示时间
        isPetTimeAct = unit.toggleType == QuickSweepType.Activity &&
            (unit.type == CheckType.ChongWuTanSuo1 ||
            unit.type == CheckType.ChongWuTanSuo2 ||
            unit.type == CheckType.ChongWuTanSuo3 ||
            unit.type == CheckType.ChongWuTanSuo4);

        // Check rows show the cooldown label, the GoTo and Sweep buttons; Task and Activity rows
        // show the single Function button; only Activity rows show the reward grid; des2sweep_txt
        // is hidden only on Activity rows; the totem cost labels appear only for TuTeng.
        CD_txt.gameObject.SetActive(unit.toggleType == QuickSweepType.Check);
        des2sweep_txt.gameObject.SetActive(unit.toggleType != QuickSweepType.Activity);
        FunctionGoTo_sp.gameObject.SetActive(unit.toggleType == QuickSweepType.Check);
        FunctionSweep_sp.gameObject.SetActive(unit.toggleType == QuickSweepType.Check);

        Function_sp.gameObject.SetActive(unit.toggleType != QuickSweepType.Check);
        GridBtn_go.SetActive(unit.toggleType == QuickSweepType.Activity);
        giftBtntxt_txt.gameObject.SetActive(unit.type == CheckType.TuTeng);
        giftfreeBtntxt_txt.gameObject.SetActive(unit.type == CheckType.TuTeng);
    }

    private void UpdateCheckTimes()
    {
        // Set even when there is no countdown. With aimSerTime 0, the first ZUpdate finds the time
        // reached, clears the flag and runs UpdateColor once.
        isOpening = true;

        unit.CD = data.GetCheckCD(unit.type);
        // Example: CD 30 at server time 1000 gives aimSerTime 1030, and ZUpdate counts the label
        // down from 30. CD 10000 gives 0, the label is hidden below, and the sweep is never
        // blocked by cooldown.
        aimSerTime = unit.CD < 10000 ? TimeMgr.serverTime + unit.CD : 0;

        CD_txt.gameObject.SetActive(unit.CD < 10000);
        // Starts at zero time; ZUpdate overwrites it with the real remainder on its first tick.
        CD_txt.text = JSUtil.FormatUIString(600481) + JSUtil.GetTime02(0);
        // The currency icon under the reset cost label appears only while sweeps remain.
        globicon_sp.gameObject.SetActive(unit.times > 0);

        FunctionGoTo_txt.text = JSUtil.FormatUIString(600457);
        FunctionSweep_txt.text = JSUtil.FormatUIString(600458);
        FunctionSweeptimes_txt.text = JSUtil.FormatUIString(600459, unit.times);
        ResetBtntxt_txt.gameObject.SetActive(true);
        FunctionSweeptimes_txt.gameObject.SetActive(true);

        // Only ProvingGrounps and Kruunu keep the reset cost label. MingRenTang also hides the
        // sweep-count label and relabels the sweep button; every other type just hides the cost
        // label.
        switch (unit.type)
        {
            case CheckType.ProvingGrounps:
                ResetBtntxt_txt.text = data.GetProvingGrounpsCostText();
                break;
            case CheckType.Kruunu:
                ResetBtntxt_txt.text = data.GetKruunuCostText();
                break;
            case CheckType.MingRenTang:
                ResetBtntxt_txt.gameObject.SetActive(false);
                FunctionSweeptimes_txt.gameObject.SetActive(false);
                FunctionSweep_txt.text = JSUtil.FormatUIString(600440);
                break;
            default:
                ResetBtntxt_txt.gameObject.SetActive(false);
                break;
        }
    }

    private void UpdateSweepDes2()
    {
        switch (unit.type)
        {
            case CheckType.TaiXu:
            case CheckType.DailyGood:
            case CheckType.DailyExp:
            case CheckType.DailyEquipRefine:
            case CheckType.DailyBaoRefine:
            case CheckType.DailyBaoExp:
            case CheckType.DailyHammer:
                // Without a checkpoint the row shows a fixed no-map text, and TaiXuOrDailyClick
                // shows the same text and refuses to sweep.
                des2sweep_txt.text = unit.checkPointUnit == null ? JSUtil.FormatUIString(600460) : data.GetDesOnID((int)unit.checkPointUnit.id);
                break;
            case CheckType.GVE:
                int maxCullTo = data.GeyGveMaxDifficulty();
                // A maximum of 0 or less means no difficulty is available, so a fixed text is
                // shown; GVEClick uses the same test to refuse the sweep.
                des2sweep_txt.text = maxCullTo > 0 ? data.GetDesOnID(maxCullTo) : JSUtil.FormatUIString(600478);
                break;
            case CheckType.ProvingGrounps:
                des2sweep_txt.text = JSUtil.FormatUIString(600479, ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.maxLayer);
                break;
            case CheckType.Kruunu:
                des2sweep_txt.text = JSUtil.FormatUIString(600479, ALDAREX.GameDataMgr.quickSweepData.KruunuMaxLayer);
                break;
            case CheckType.MingRenTang:
                HeroViewInfo heroViewInfo = data.GetCurHallOfFameBossData();
                if (heroViewInfo != null)
                {
                    // Shows the current boss name and its power; the power is cast to int, so any
                    // fraction is dropped.
                    des2sweep_txt.text = JSUtil.FormatUIString(600518, heroViewInfo.masterInfo.name, (int)data.GetHallOfFamePower(heroViewInfo));
                }
                else
                {
                    des2sweep_txt.text = JSUtil.FormatUIString(600478);
                }
                break;
            case CheckType.MingJiangCe:
                // Same null rule as the daily types, but shows the checkpoint config name instead
                // of a looked-up description.
                des2sweep_txt.text = unit.checkPointUnit == null ? JSUtil.FormatUIString(600460) : JSUtil.FormatUIString(600521, unit.checkPointUnit.cfg.name);
                break;
        }
    }

    private void UpdateTaskDes()
    {
        // Fixed text per task type; any other type leaves des2sweep_txt as it was.
        switch (unit.type)
        {
            case CheckType.ZhaoMu:
                des2sweep_txt.text = JSUtil.FormatUIString(600490);
                break;
            case CheckType.QiYuan:
                des2sweep_txt.text = JSUtil.FormatUIString(600491);
                break;
            case CheckType.JiBai:
                des2sweep_txt.text = JSUtil.FormatUIString(600492);
                break;
            case CheckType.TuTeng:
                des2sweep_txt.text = JSUtil.FormatUIString(600493);
                break;
        }
    }


    // 7天奖励预览

    private void Update7DayAwardIcon()
    {
        // Picks the first sorted task when paramater1 is 1, otherwise the last; with 7 tasks that
        // is index 0 or index 6. The list must hold at least one task.
        ActivityUnit activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.DLJL);
        List<ActivityTaskUnit> sortTaskList = activityUnit.GetHaveSortTaskList();
        int canRecive = activityUnit.paramater1;//已经领取的7日礼包
        int hasLoginDay = activityUnit.paramater2;//已经登录天数

        int index = canRecive == 1 ? 0 : sortTaskList.Count - 1;
        ActivityTaskUnit task = sortTaskList[index];

        // Slots whose prop id is 0 are hidden, so the grid can show fewer icons than the array
        // length; propNumArr is read at the same index and must be at least as long.
        this.cloneIcon(task.propIDArr.Length);
        for (int i = 0; i < task.propIDArr.Length; i++)
        {
            if (task.propIDArr[i] == 0)
            {
                iconList[i].mTransform.gameObject.SetActive(false);
                continue;
            }
            iconList[i].mTransform.gameObject.SetActive(true);
            iconList[i].setIconAct(i, (uint)task.propIDArr[i], (uint)task.propNumArr[i]);
            iconList[i].setVipAct(0);
        }

        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), 4);

    }

    private void UpdateVIPAwardIcon()
    {
        List<VipItem> vipDayGift = ALDAREX.GameDataMgr.activityData.vipRiLiBaoList;
        // Uses the second gift when there are at least two and the first has zhuangTai 1,
        // otherwise the first. ActivityClick repeats this choice so the claim targets the gift
        // shown here.
        VipItem vipitem = vipDayGift.Count > 1 && vipDayGift[0].zhuangTai == 1 ? vipDayGift[1] : vipDayGift[0];

        // The config is read at VipLv + 1. dayGiftForShow is split on ';' into entries of the form
        // id,count, each parsed with uint.Parse, which throws on a non-numeric part.
        string[] giftStrInfo = CfgMgr.Instance.GetVipGiftCfg(vipitem.jiangLiItem.VipLv + 1).dayGiftForShow.Split(';');
        cloneIcon(giftStrInfo.Length);
        // Walks the whole pool but fills only the first giftStrInfo.Length entries; cloneIcon has
        // already hidden the rest.
        for (int i = 0; i < iconList.Count; i++)
        {
            if (i < giftStrInfo.Length)
            {
                iconList[i].setIconAct(i, uint.Parse(giftStrInfo[i].Split(',')[0]), uint.Parse(giftStrInfo[i].Split(',')[1]));
                iconList[i].setVipAct(0);
                iconList[i].mTransform.gameObject.SetActive(true);
            }
        }
        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), giftStrInfo == null ? 0 : giftStrInfo.Length);
    }



    // 王者投资
    private void UpdataWangZhe()
    {
        // Index is getDay, minus one when reward is set: getDay 3 gives index 3, or index 2 once
        // reward is true. The result must be a valid index into rebateList.
        RebateUnit[] invets = ALDAREX.GameDataMgr.kingInvestmentData.rebateList;
        int index = (int)ALDAREX.GameDataMgr.kingInvestmentData.getDay;
        if (ALDAREX.GameDataMgr.kingInvestmentData.reward)
            index--;

        RebateUnit invetItem = invets[index];

        // A single reward icon is shown, so the pool is trimmed to one visible entry.
        cloneIcon(1);
        iconList[0].mTransform.gameObject.SetActive(true);
        iconList[0].setIconAct(0, (uint)invetItem.id, (uint)invetItem.num);
        iconList[0].setVipAct(0);
        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), 1);
    }

    // 签到
    private void UpdateSign()
    {
        List<JSCSignDailyCfg> list = ALDAREX.GameDataMgr.qianDaoData.jiHe;
        // dangQianTianShu is used as a 1-based day, so day 1 reads list[0]; ActivityClick reads
        // the same entry when awardState is 3.
        JSCSignDailyCfg cfgTj = list[(int)ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu - 1];
        int vipLevel = cfgTj.viplevel;

        cloneIcon(1);
        iconList[0].mTransform.gameObject.SetActive(true);
        iconList[0].setIconAct(0, (uint)cfgTj.ItemId, (uint)cfgTj.ItemNum);
        // Passes the config VIP level when positive and 0 otherwise, so negative levels show as 0.
        iconList[0].setVipAct(vipLevel > 0 ? vipLevel : 0);
        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), 1);
    }

    // 宠物挂机
    private void UpdatePetAdventure()
    {
        // Also called from ZUpdate at intervals from NextUpdateTime, so the icons can change while
        // a pet is out.
        List<PropUnit> propList = ALDAREX.GameDataMgr.petAdventureData.GetPetRewardProp(unit.petSceneId);
        cloneIcon(propList.Count);

        for (int i = 0; i < propList.Count; i++)
        {
            // Entries with id 0 are not touched, so they keep whatever visibility they already
            // had; fresh clones start hidden.
            if (propList[i].id != 0)
            {
                iconList[i].mTransform.gameObject.SetActive(true);
                iconList[i].setIconAct(i, propList[i].id, propList[i].num);
                iconList[i].setVipAct(0);
            }
        }

        JSUtil.SettingScrollView(wrapContent, scrollView.GetComponent<UIPanel>(), propList.Count);
    }
    #endregion

    #region 控制UI界面的一些状态
    private void UpdateGiftButtonState()
    {
        switch (unit.type)
        {
            case CheckType.vipLiBao:
            case CheckType.DengLuAward:
                // awardState 1 gives the first text and a plain button; any other value gives the
                // second text and the tinted colour.
                Function_txt.text = unit.awardState == 1 ? JSUtil.FormatUIString(600482) : JSUtil.FormatUIString(600483);
                SetBtnColor(Function_sp.gameObject, unit.awardState == 1);
                break;
            case CheckType.QianDao:
                string txt_qian = "";
                // 0 picks one text, 1 and 2 share another, 3 a third; any other value leaves the
                // text empty. Only state 0 tints the button.
                switch (unit.awardState)
                {
                    case 0:
                        txt_qian = JSUtil.FormatUIString(600483);
                        break;
                    case 1:
                    case 2:
                        txt_qian = JSUtil.FormatUIString(600482);
                        break;
                    case 3:
                        txt_qian = JSUtil.FormatUIString(600484);
                        break;
                }
                Function_txt.text = txt_qian;
                SetBtnColor(Function_sp.gameObject, unit.awardState != 0);
                break;

            case CheckType.WangZheTouZi:
                string txt_invest = "";
                txt_invest = unit.awardState == 1 ? JSUtil.FormatUIString(600482) : JSUtil.FormatUIString(600483);
                // Outside the investment period the text is replaced whatever awardState is, but
                // the colour still follows awardState.
                if (!ALDAREX.GameDataMgr.kingInvestmentData.inDay)
                    txt_invest = JSUtil.FormatUIString(600498);
                Function_txt.text = txt_invest;
                SetBtnColor(Function_sp.gameObject, unit.awardState == 1);
                break;
                // 添加宠物打宝界面
            case CheckType.ChongWuTanSuo1:
            case CheckType.ChongWuTanSuo2:
            case CheckType.ChongWuTanSuo3:
            case CheckType.ChongWuTanSuo4:
                string txt_pet = "";
                // State 0 re-shows des2sweep_txt, which UpdateSetActive hides on Activity rows;
                // state 1 re-shows CD_txt for the countdown; state 2 only changes the text.
                switch (unit.petState)
                {
                    // 派遣
                    case 0:
                        txt_pet = JSUtil.FormatUIString(600513);
                        des2sweep_txt.gameObject.SetActive(true);
                        des2sweep_txt.text = JSUtil.FormatUIString(600516);
                        break;
                    // 计时
                    case 1:
                        CD_txt.gameObject.SetActive(true);
                        txt_pet = JSUtil.FormatUIString(600511);
                        break;
                    // 领取
                    case 2:
                        txt_pet = JSUtil.FormatUIString(600512);
                        break;
                    default:
                        break;
                }
                // Only a running pet keeps the ZUpdate timer, and the button is tinted only in
                // that state.
                isPetTimeAct = unit.petState == 1;
                Function_txt.text = txt_pet;
                SetBtnColor(Function_sp.gameObject, unit.petState != 1);
                break;
        }
    }

    // 任务
    private void UpdateTaskButtonState()
    {
        switch (unit.type)
        {
            case CheckType.ZhaoMu:// 任务 招募
                // Remaining count is config entry 38 minus the free uses spent, e.g. 5 - 2 = 3,
                // which shows 3 and a plain button; 0 or less tints it.
                int count_zm = (int)(CfgMgr.Instance.GetAllConfigCfg(38).int_value - ALDAREX.GameDataMgr.cardData.commonFree);
                Function_txt.text = JSUtil.FormatUIString(600494, count_zm);
                SetBtnColor(Function_sp.gameObject, count_zm > 0);
                break;
            case CheckType.QiYuan:// 任务 祈愿
                int count_qy = (int)(CfgMgr.Instance.GetAllConfigCfg(16).int_value - ALDAREX.GameDataMgr.cardData.prayGetTimes);
                Function_txt.text = JSUtil.FormatUIString(600495, count_qy);
                SetBtnColor(Function_sp.gameObject, count_qy > 0);
                break;
            case CheckType.JiBai:// 任务 膜拜
                // isLowWorship is used as a count here: it is shown next to maxJiBaiCount, and the
                // button stays plain only while it is lower.
                Function_txt.text = JSUtil.FormatUIString(600489, ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship, data.maxJiBaiCount);
                SetBtnColor(Function_sp.gameObject, ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship < data.maxJiBaiCount);
                break;
            case CheckType.TuTeng:
                // The text depends on whether a free turn is left, the button is always plain, and
                // the cost labels are refreshed below.
                Function_txt.text = ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime >= 1 ?
                     JSUtil.FormatUIString(600497) : JSUtil.FormatUIString(600496);
                SetBtnColor(Function_sp.gameObject, true);
                UpdateCostTotemCount();
                break;
        }
    }

    /// <summary>
    /// 更新图腾次数文本
    /// </summary>
    private void UpdateCostTotemCount()
    {
        // The cost item id comes from config entry 1192. With exactly one free turn only the free
        // label shows; otherwise the cost "1" shows, in red when fewer than one of the item is
        // owned.
        uint itemId = (uint)CfgMgr.Instance.GetAllConfigCfg(1192).int_value;
        uint itemCount = ALDAREX.GameDataMgr.propData.GetPropUnitCount(itemId);
        if (ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime == 1)
        {
            gifticon_sp.gameObject.SetActive(false);
            giftBtntxt_txt.gameObject.SetActive(false);
            giftfreeBtntxt_txt.gameObject.SetActive(true);
        }
        else
        {
            if (itemCount >= 1)
            {
                giftBtntxt_txt.text = "1";
            }
            else
            {
                giftBtntxt_txt.text = JSUtil.GetRedTxt("1");
            }
            gifticon_sp.gameObject.SetActive(true);
            giftBtntxt_txt.gameObject.SetActive(true);
            giftfreeBtntxt_txt.gameObject.SetActive(false);
        }
    }
    #endregion
    #region 其他
    private void cloneIcon(int length)
    {
        // Grows the pool to length by cloning jiangLi_go under the grid, or hides entries from
        // index length on. Pool 2 and length 5 adds 3 hidden clones; pool 5 and length 1 hides
        // entries 1 to 4 and leaves entry 0 as it was. Callers must activate each entry they fill.
        int iconCount = iconList.Count;
        GameObject sourceGo = jiangLi_go.gameObject;
        if (iconCount < length)
        {
            for (int i = 0; i < length - iconCount; i++)
            {
                GameObject go = NGUITools.AddChild(wrapContent.gameObject, sourceGo);
                // The clone is activated and then hidden through the item, so each new entry ends
                // up inactive.
                go.SetActive(true);
                QuickSweepIconItem item = new QuickSweepIconItem(go.transform);
                item.mTransform.gameObject.SetActive(false);
                iconList.Add(item);
            }
        }
        else
        {
            for (int i = length; i < iconCount; i++)
            {
                iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
    }
    #endregion
    #region 按键点击操作
    /// <summary>
    /// 试炼副本扫荡
    /// </summary>
    public void ProvingGrounpsClick()
    {
        ProvingGroundsData pgData = ALDAREX.GameDataMgr.provingGroundsData;
        // A max layer of 0 or less means there is nothing to sweep yet, so only a tip is shown.
        if (pgData.provingGroundsInfo.maxLayer <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600487));
            return;
        }
        int ItemId = 10009;
        // The price is for the next purchase, shopTimes + 1, of item 10009; it is read only by the
        // two price dialogs below.
        JSCGoodsVipPiceCfg vipGoodsCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(ItemId, (int)pgData.provingGroundsInfo.shopTimes + 1);

        // While a battle state of 1 is active: an ongoing sweep asks to give up, with or without a
        // price depending on battleTimes; otherwise it sweeps. Outside that state it sweeps when
        // battles remain, else it offers to buy one.
        if (pgData.provingGroundsInfo.battleState == 1)
        {
            if (pgData.provingGroundsInfo.isSweep == 1)
            {
                if (pgData.provingGroundsInfo.battleTimes > 0)
                {
                    // Each Action array holds the callback the dialog runs on confirm; no state
                    // changes here until the player confirms.
                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600501), DialogType.Cancel_Sure, new Action[] { data.ProvingGrounpsGiveUpSweepAction });
                }
                else
                {
                    ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600500, vipGoodsCfg.curPrice_1), DialogType.Cancel_Sure, new Action[] { data.ProvingGrounpsGiveUpAction });
                }
            }
            else
            {
                data.ProvingGrounpsSweepAction();
            }
        }
        else
        {
            // 检测战斗次数
            if (pgData.provingGroundsInfo.battleTimes > 0)
            {
                data.ProvingGrounpsSweepAction();
            }
            else
            {
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50168, vipGoodsCfg.curPrice_1, 1), DialogType.Cancel_Sure, new Action[] { data.ProvingGrounpsBuyAction });
            }
        }
    }

    public void KruunuClick()
    {
        if (data.KruunuMaxLayer <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600488));
            return;
        }
        // Nothing is sent here; KruunuFightAction runs only when the player confirms the dialog.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600463), DialogType.Cancel_Sure, new Action[] { KruunuFightAction }, null, false, true, 0, -500);
    }

    public void GVEClick()
    {
        int maxCullTo = data.GeyGveMaxDifficulty();
        if (maxCullTo <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600465));
            return;
        }
        // Sends the highest available difficulty, the same value UpdateSweepDes2 uses for the
        // description.
        MsgQuickSweep.Instance.ReqCurLayerInfo(1, maxCullTo);
    }

    public void TaiXuOrDailyClick()
    {
        // Same no-checkpoint text as the description, so the label and the refusal match.
        if (unit.checkPointUnit == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600460));
            return;
        }
        // Blocked while the cooldown from UpdateCheckTimes is running; the label and the tinted
        // button show the same state.
        if (TimeMgr.serverTime < aimSerTime)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600499));
            return;
        }
        // Map and count are stored in shared data before the request is sent.
        data.curSweepMap = unit.checkPointUnit;
        if (unit.checkPointUnit.cfg.action > 0)
        {
            // Caps the count at what stamina affords, at least 1. Tili 25, action 6, sweepCount 10
            // gives 4; Tili 3 gives 0, raised to 1. The result is written back to unit.sweepCount,
            // so later clicks start from the reduced value.
            unit.sweepCount = (int)Mathf.Clamp(ALDAREX.GameDataMgr.playerData.Tili / unit.checkPointUnit.cfg.action, 1, unit.sweepCount);
        }
        data.curSweepCount = unit.sweepCount;
        MsgLevel.Instance.ReqChapterSweep(unit.checkPointUnit.id, (uint)unit.sweepCount, (uint)unit.sweepType);
    }

    #region task and activity
    public void TaskClick()
    {
        switch (unit.type)
        {
            case CheckType.ZhaoMu:// 任务 招募
                // Same remaining count as the ZhaoMu button label, sent as a uint with no zero
                // check.
                uint count_zm = (uint)(CfgMgr.Instance.GetAllConfigCfg(38).int_value - ALDAREX.GameDataMgr.cardData.commonFree);
                MsgCard.Instance.ReqOneCard(0, count_zm);
                break;
            case CheckType.QiYuan://任务 祈愿
                // Requests only while the count from config entry 16 exceeds the pray times used;
                // otherwise shows a tip.
                if (CfgMgr.Instance.GetAllConfigCfg(16).int_value - ALDAREX.GameDataMgr.cardData.prayGetTimes > 0)
                {
                    MsgQuickSweep.Instance.ReqTaskMingGe();
                }
                else
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600485));
                }
                break;
            case CheckType.JiBai:
                JSCUnionWorshipCfg cfg = CfgMgr.Instance.GetUnionWorshipCfg(1);
                // When the cost check fails this branch shows nothing and sends nothing.
                if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(cfg.costItemID, (uint)cfg.costItemNum))
                {
                    if (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship < data.maxJiBaiCount)
                    {
                        MsgShiLi.Instance.ReqJiBai(1);
                    }
                    else
					{
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(60075));
                    }
                }
                break;
            case CheckType.TuTeng:
                uint itemId = (uint)CfgMgr.Instance.GetAllConfigCfg(1192).int_value;
                JSCAllConfigCfg freeCountCfg = CfgMgr.Instance.GetAllConfigCfg(1193);
                // Turns when the item count meets config entry 1193 or exactly one free turn is
                // left; otherwise it opens the shop.
                if (ALDAREX.GameDataMgr.propData.IshavePropByNum(itemId, freeCountCfg.int_value) || ALDAREX.GameDataMgr.runeShopData.currentHaveFreeTime == 1)
                {
                    MsgTotem.Instance.ReqRuneShopTurnOne();
                }
                else
                {
                    ALDAREX.FaceCenter.OpenShopFace(1);
                }
                break;
        }
    }

    public void ActivityClick()
    {
        switch (unit.type)
        {
            case CheckType.vipLiBao:
                List<VipItem> vipDayGift = ALDAREX.GameDataMgr.activityData.vipRiLiBaoList;
                // Must stay the same choice as UpdateVIPAwardIcon so the claimed gift is the one
                // displayed.
                VipItem vipitem = vipDayGift.Count > 1 && vipDayGift[0].zhuangTai == 1 ? vipDayGift[1] : vipDayGift[0];
                MsgActivity.Instance.ReqVip_LingQuMeiRi(vipitem.jiangLiItem.VipLv);
                break;
            case CheckType.DengLuAward:
                ActivityUnit activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.DLJL);
                MsgActivity.Instance.ReqDLJL_dengLuJiangliLingQu(activityUnit.activityID);
                break;
            case CheckType.WangZheTouZi:
                if (!ALDAREX.GameDataMgr.kingInvestmentData.inDay)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600486));
                    return;
                }
                // The current day is stored in shared data before the reward request is sent.
                ALDAREX.GameDataMgr.kingInvestmentData.curDayIndex = (int)ALDAREX.GameDataMgr.kingInvestmentData.getDay;
                MsgKingInvestment.Instance.ReqKingInvestmentReward();
                break;
            case CheckType.QianDao:
                // State 0 only shows a tip; 1 and 2 are sent to the server as they stand; 3 opens
                // a confirm with the VIP level of the same day entry UpdateSign shows.
                switch (unit.awardState)
                {
                    case 0:
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600485));
                        break;
                    case 1:
                    case 2:
                        MsgQianDao.Instance.ReqMeiRiQianDao((uint)unit.awardState);
                        break;
                    case 3:
                        List<JSCSignDailyCfg> list = ALDAREX.GameDataMgr.qianDaoData.jiHe;
                        JSCSignDailyCfg cfgTj = list[(int)ALDAREX.GameDataMgr.qianDaoData.dangQianTianShu - 1];
                        ALDAREX.FaceCenter.OpenQianDaoQueRen(cfgTj.viplevel);
                        break;
                }
                break;
            // 宠物打宝
            case CheckType.ChongWuTanSuo1:
            case CheckType.ChongWuTanSuo2:
            case CheckType.ChongWuTanSuo3:
            case CheckType.ChongWuTanSuo4:
                // State 0 records the scene and opens pet selection; 1 means the pet is still out
                // and only shows a tip; 2 records the pet uid in shared data and requests its
                // reward.
                switch (unit.petState)
                {
                    case 0:
                        ALDAREX.GameDataMgr.petAdventureData.OpeningSceneID = unit.petSceneId;
                        ALDAREX.FaceCenter.OpenSelectPetFace();
                        break;
                    case 1:
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_ID, 0, JSUtil.FormatUIString(600514));
                        break;
                    case 2:
                        ALDAREX.GameDataMgr.petAdventureData.OpeningSceneID = unit.petSceneId;
                        PetAdvRewardData advPetData = ALDAREX.GameDataMgr.petAdventureData.GetAdvPetInMap(unit.petSceneId);
                        data.lastPetUid = advPetData.petUid;
                        MsgPetAdventure.Instance.ReqAdvPetGetReward((uint)unit.petSceneId, advPetData.petUid);
                        break;
                    default:
                        break;
                }
                break;
        }
    }
    #endregion

    #region proving
    /// <summary>
    ///  皇陵扫荡
    /// </summary>
    public void KruunuFightAction()
    {
        // 判断铜钱      
        if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)data.GetKruunuCost()))
        {
            // The fight flag is set only after the gold check passes; when it fails nothing is
            // sent and the flag is unchanged.
            data.isKruunnuFight = true;
            MsgKruunu.Instance.Req12015();
        }
    }
    #endregion
    #endregion

    #region color
    private void SetBtnColor(GameObject go, bool state)
    {
        // true gives white and false zeroes the red channel, (0, 1, 1); alpha is 1 in both cases.
        go.transform.GetComponent<UISprite>().color = new Color(state ? 1 : 0, 1, 1);
    }

    private void SetGoFightBtnColor()
    {
        // Covers the same types as the GoTo click guard, so the button is tinted exactly when that
        // guard would refuse.
        switch (unit.type)
        {
            case CheckType.TaiXu:
            case CheckType.DailyGood:
            case CheckType.DailyExp:
            case CheckType.DailyEquipRefine:
            case CheckType.DailyBaoRefine:
            case CheckType.DailyBaoExp:
            case CheckType.DailyHammer:
            case CheckType.MingJiangCe:
                SetBtnColor(FunctionGoTo_sp.gameObject, unit.times > 0);
                break;
            default:
                SetBtnColor(FunctionGoTo_sp.gameObject, true);
                break;
        }
    }

    private void UpdateColor()
    {
        // The sweep button is plain only after the cooldown and with times left; during the
        // cooldown it is always tinted.
        if (TimeMgr.serverTime >= aimSerTime)
        {
            SetBtnColor(FunctionSweep_sp.gameObject, unit.times > 0);
        }
        else
        {
            SetBtnColor(FunctionSweep_sp.gameObject, false);
        }
        SetGoFightBtnColor();
    }
    #endregion

    #region update
    // 刷新
    public void ZUpdate()
    {
        // When aimSerTime is reached the flag clears, so UpdateColor runs once and the label
        // settles at zero. Before that the label shows the difference, e.g. aimSerTime 1030 at
        // server time 1012 shows 18.
        if (isOpening)
        {
            if (TimeMgr.serverTime >= aimSerTime)
            {
                isOpening = false;
                UpdateColor();
                CD_txt.text = JSUtil.FormatUIString(600481) + JSUtil.GetTime02(0);
            }
            else
            {
                CD_txt.text = JSUtil.FormatUIString(600481) + JSUtil.GetTime02((int)(aimSerTime - TimeMgr.serverTime));
            }
        }

        // 如果有宠物打宝挂机
        if (isPetTimeAct)
        {
            // The adventure record is looked up on every tick while a pet is out.
            PetAdvRewardData advPetData = ALDAREX.GameDataMgr.petAdventureData.GetAdvPetInMap(unit.petSceneId);
            if (TimeMgr.serverTime < advPetData.stopTime)
            {
                CD_txt.text = JSUtil.FormatUIString(600517) +
                    JSUtil.FormatStrTime(
                        advPetData.stopTime >= TimeMgr.serverTime ? (int)(advPetData.stopTime - TimeMgr.serverTime) : 0);
                // Refreshes the reward icons only when server time passes the next update time
                // from the data, not on every tick.
                if (TimeMgr.serverTime >= shouldUpdateTime)
                {
                    shouldUpdateTime = ALDAREX.GameDataMgr.petAdventureData.NextUpdateTime(unit.petSceneId);
                    UpdatePetAdventure();
                }
            }
            else
            {
                // On expiry the timer stops, its label hides, the adventure is marked complete,
                // and QS_PET_FINISH_UPDATE is dispatched for any listener of that name.
                isPetTimeAct = false;
                CD_txt.gameObject.SetActive(false);
                ALDAREX.GameDataMgr.petAdventureData.CompleteAdvPet(unit.petSceneId);
                CEvent.ZEventCenter.DispatchEvent(new ZEvent("QS_PET_FINISH_UPDATE"));
            }
        }
    }
    #endregion
}
