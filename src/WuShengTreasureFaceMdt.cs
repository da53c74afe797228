/*
 * Drives a timed card-flip treasure activity screen with two modes (normal and super), scrolling
 * rank and reward lists, a twelve-slot prize board and three point-threshold reward boxes. OnInit
 * builds the item pools and click handlers once, and OnOpen subscribes to events, registers
 * per-frame updates and requests fresh activity info. Each incoming update event runs
 * UpdateFace(ZEvent), which redraws the board and labels from the shared data object. An event
 * argument of true also starts a highlight that circles the board, slowing down, and stops on
 * data.lastIndex. OnClose undoes OnOpen's subscriptions and update registration, so the two calls
 * must stay paired.
 */
using UnityEngine;
using ZMG;
using CEvent;
using System;
using System.Collections.Generic;
using UI;

/// <summary>
/// Implements IZUpdate so that, between OnOpen and OnClose, ZUpdate runs each frame for the
/// countdown label and the spinning highlight.
/// </summary>
public class WuShengTreasureFaceMdt : UI.MediatorBase<WuShengTreasureFaceView>, IZUpdate
{
    WuShengTreasureData data;
    Dictionary<GameObject, WuShengTreasureAwardItem> rewardItemDic;
    Dictionary<GameObject, WuShengTreasureExtraAwardItem> extraItemDic;
    Dictionary<GameObject, WuShengTreasureRankInfoItem> rankInfoDic;
    GoodInfo normalGoodInfo;
    GoodInfo superGoodInfo;
    ActivityUnit curActivity;

    /// <summary>
    /// Time.time of the last accepted click; the mode toggles and the one and ten flip buttons all
    /// share it, so any of them blocks the others for 0.6 s.
    /// </summary>
    float clickTime = 0;
    /// <summary>
    /// countdown_double value seen at the previous one-second tick, used to notice when it reaches
    /// zero.
    /// </summary>
    int beforeCountdown = 0;
    float updateTime = 0;
    /// <summary>
    /// Seconds between highlight steps in the first lap; addSpeed is subtracted once per completed
    /// lap, so the second lap steps at 0.04 - 0.02 = 0.02 s.
    /// </summary>
    float speed = 0.04f;
    float addSpeed = 0.02f;

    /// <summary>
    /// Index-aligned arrays over the twelve board slots: slot i's icon, and its two highlight
    /// effects.
    /// </summary>
    InstanceIconItem[] boxIconArr;
    GameObject[] hongEffectArr;
    GameObject[] caiEffectArr;
    /// <summary>
    /// Spin state: isRuning gates the animation in ZUpdate, runTime accumulates time toward the
    /// next step, index is the next slot to highlight and roundNum counts completed laps.
    /// </summary>
    bool isRuning = false;
    float runTime = 0;
    int index = 0;

    int roundNum = 0;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.WuShengTreasureFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    public override void OnClose()
    {
        // Removal builds new delegates over the same target and method; C# delegate equality
        // matches them to the ones added in OnOpen.
        ZEventCenter.RemoveEventListener("USING_PROP", new EventFunc<ZEvent>(UpdateFace));
        ZEventCenter.RemoveEventListener("EV_WUSHENGTREASURE_UPDATE", new EventFunc<ZEvent>(UpdateFace));
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", new EventFunc<ZEvent>(OnDelActivity));

        AllUpdate.RemoveUpdate(this);

        // Stops any spin in progress so that reopening the panel does not resume a half-finished
        // animation.
        isRuning = false;
    }

    public override void OnOpen()
    {
        // Read before UpdateFace below, which reads countdown fields from curActivity; data was
        // assigned in OnInit.
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        ZEventCenter.AddEventListener("USING_PROP", new EventFunc<ZEvent>(UpdateFace));
        ZEventCenter.AddEventListener("EV_WUSHENGTREASURE_UPDATE", new EventFunc<ZEvent>(UpdateFace));
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", new EventFunc<ZEvent>(OnDelActivity));
        //重设panel层级
        view.RankAward_pn.depth = view.depth+1;
        view.RankInfo_pn.depth = view.depth + 2;
        view.ExtraAward_pn.depth = view.depth + 3;

        //请求活动信息
        MsgWuShengTreasure.Instance.ReqInfo(true);

        // Draws immediately from whatever data holds now; the listeners registered above redraw
        // the board when update events arrive.
        UpdateFace(null);

        view.RankAward_warp.ResetAllItem(false);
        view.ExtraAward_warp.ResetAllItem(false);
        view.RankAward_pn.GetComponent<UIScrollView>().ResetPosition();

        AllUpdate.AddUpdate(this);

        // Clears spin state and puts the highlight back at the local origin, hiding the
        // full-screen click catcher that only a spin shows.
        isRuning = false;
        view.PropIconTips_go.transform.localPosition = Vector3.zero;
        view.ClickBox_go.SetActive(false);
        //重置限购商品剩余次数
        MsgShop.Instance.ReqShopExchangeTimes(normalGoodInfo.goodID, (uint)normalGoodInfo.config.type);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        data = null;
        curActivity = null;

        normalGoodInfo = null;
        superGoodInfo = null;

        // Releases the pooled list items created in OnInit.
        UI.ItemBase.ClearItemBase(rewardItemDic);
        UI.ItemBase.ClearItemBase(extraItemDic);
        UI.ItemBase.ClearItemBase(rankInfoDic);

        boxIconArr = null;
        hongEffectArr = null;
        caiEffectArr = null;
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go,2);
        JSUtil.AddUIAnchorByPixel(view.Left_go, UIAnchor.Side.Left, new Vector2(0, 0), go,-1);
        JSUtil.AddUIAnchorByPixel(view.Right_go, UIAnchor.Side.Right, new Vector2(0, 0), go, -1);

        // One shared data object holds every value this screen reads; it is reset here with
        // InitData before anything is drawn.
        data = ALDAREX.GameDataMgr.wuShengTreasureData;
        data.InitData();

        //创建临时商品，用作于限购
        normalGoodInfo = new GoodInfo();
        normalGoodInfo.goodID = 116;
        normalGoodInfo.canShop = 1;
        normalGoodInfo.leftTimes = -1;

        superGoodInfo = new GoodInfo();
        superGoodInfo.goodID = 117;
        superGoodInfo.canShop = 1;
        superGoodInfo.leftTimes = -1;

        rewardItemDic = new Dictionary<GameObject, WuShengTreasureAwardItem>();
        rankInfoDic = new Dictionary<GameObject, WuShengTreasureRankInfoItem>();
        extraItemDic = new Dictionary<GameObject, WuShengTreasureExtraAwardItem>();

        //排名奖励列表
        GameObject template = view.mTransform.GetComponent<AssetGOList>().goList[0];//模板
        // Each list is a wrap content with a fixed pool of rows (6 here, then 3 and 8) recycled
        // while scrolling.
        UI.ItemBase.ClearItemBase<WuShengTreasureAwardItem>(rewardItemDic);
        for (int i = 0; i < 6; i++)
        {
            GameObject newObj = NGUITools.AddChild(view.RankAward_warp.gameObject, template);
            WuShengTreasureAwardItem item = new WuShengTreasureAwardItem();
            item.OnAwake(newObj);
            rewardItemDic.Add(newObj, item);
        }
        view.RankAward_warp.LieShu = 1;
        view.RankAward_warp.onInitializeItem = RefreshRankReward;
        view.RankAward_warp.maxIndex = 0;
        // Rows run from realIndex 0 down to minIndex, and the refresh callbacks take Mathf.Abs of
        // it; with 10 rank IDs minIndex is -9, so realIndex 0..-9 maps to entries 0..9.
        view.RankAward_warp.minIndex = -data.rankIDList.Count + 1;
        view.RankAward_warp.enabled = true;
        view.RankAward_warp.cullContent = false;

        //奖励列表
        template = view.mTransform.GetComponent<AssetGOList>().goList[1];//模板
        UI.ItemBase.ClearItemBase<WuShengTreasureExtraAwardItem>(extraItemDic);
        for (int i = 0; i < 3; i++)
        {
            GameObject newObj = NGUITools.AddChild(view.ExtraAward_warp.gameObject, template);
            WuShengTreasureExtraAwardItem item = new WuShengTreasureExtraAwardItem();
            item.OnAwake(newObj);
            extraItemDic.Add(newObj, item);
        }
        view.ExtraAward_warp.LieShu = 1;
        view.ExtraAward_warp.onInitializeItem = RefreshExtraReward;
        view.ExtraAward_warp.maxIndex = 0;
        view.ExtraAward_warp.minIndex = -data.extraAwardList.Count + 1;
        view.ExtraAward_warp.enabled = true;
        view.ExtraAward_warp.cullContent = false;

        //排名信息列表
        template = view.mTransform.GetComponent<AssetGOList>().goList[2];//模板
        UI.ItemBase.ClearItemBase<WuShengTreasureRankInfoItem>(rankInfoDic);
        for (int i = 0; i < 8; i++)
        {
            GameObject newObj = NGUITools.AddChild(view.RankInfo_warp.gameObject, template);
            WuShengTreasureRankInfoItem item = new WuShengTreasureRankInfoItem();
            item.OnAwake(newObj);
            rankInfoDic.Add(newObj, item);
        }
        view.RankInfo_warp.LieShu = 1;
        view.RankInfo_warp.onInitializeItem = RefreshRankInfo;
        view.RankInfo_warp.maxIndex = 0;
        // No minIndex here, because rankList can change with each update; UpdateFace sets it
        // before every reset.
        view.RankInfo_warp.enabled = true;
        view.RankInfo_warp.cullContent = false;

        //物品图标刷新
        boxIconArr = new InstanceIconItem[12];
        hongEffectArr = new GameObject[12];
        caiEffectArr = new GameObject[12];
        for (int i = 0; i < boxIconArr.Length; i++)
        {
            Transform objTran = view.TreasureReward_go.transform.GetChild(i);
            boxIconArr[i] = new InstanceIconItem(objTran.gameObject, IconType.Icon_goods);

            hongEffectArr[i] = objTran.Find("PropIconHongEffect").gameObject;
            caiEffectArr[i] = objTran.Find("PropIconCaiEffect").gameObject;
        }

        //一次翻牌
        UIEventListener.Get(view.OneClick_sp.gameObject).onClick = OnOneClick;
        //十次翻牌
        UIEventListener.Get(view.TenClick_sp.gameObject).onClick = OnTenClick;
        //更新排行
        UIEventListener.Get(view.UpdateRank_go.gameObject).onClick = UpdateRank;
        //购买
        UIEventListener.Get(view.PropAdd_sp.gameObject).onClick = OnBuyClick;
        //排名奖励描述
        UIEventListener.Get(view.AwardInfo_txt.gameObject).onClick = OnRankTipsClick;

        //积分池描述
        UIEventListener.Get(view.StageInfo_sp.gameObject).onClick = OnStatePoolClick;
        //翻牌记录
        UIEventListener.Get(view.Notes_go).onClick = OnNotesClick;
        //普通模式切换按钮
        UIEventListener.Get(view.NormalToggle_tog.gameObject).onClick = OnNormalToggleClick;
        //超级模式切换按钮
        UIEventListener.Get(view.SuperToggle_tog.gameObject).onClick = OnSuperToggleClick;
        //积分池框
        UIEventListener.Get(view.StateProgress01_sp.gameObject).onClick = OnBox01Click;
        UIEventListener.Get(view.StateProgress02_sp.gameObject).onClick = OnBox02Click;
        UIEventListener.Get(view.StateProgress03_sp.gameObject).onClick = OnBox03Click;

        // ClickBox_go covers the screen only while a spin runs; tapping it skips straight to the
        // result through RunEnd.
        UIEventListener.Get(view.ClickBox_go).onClick = OnBGBoxClick;
    }

    //积分池描述
    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(43151), JSUtil.FormatUIString(43152));
    }

    //榜单描述
    private void OnRankTipsClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40984), curActivity.cfg.Des);
    }

    //更新榜单排名
    private void UpdateRank(GameObject go)
    {
        MsgWuShengTreasure.Instance.ReqInfo(false);
    }

    //普通模式切换按钮
    private void OnNormalToggleClick(GameObject go)
    {
        // Switching mode cancels any spin and parks the highlight, then asks for fresh info, so
        // the board redraws only once the update event arrives.
        if (Time.time - clickTime < 0.6f) return;
        clickTime = Time.time;

        isRuning = false;
        view.PropIconTips_go.transform.localPosition = Vector3.zero;

        data.curType = 1;
        MsgWuShengTreasure.Instance.ReqInfo(false);
    }

    //超级模式切换按钮
    private void OnSuperToggleClick(GameObject go)
    {
        if (Time.time - clickTime < 0.6f) return;
        clickTime = Time.time;

        isRuning = false;
        view.PropIconTips_go.transform.localPosition = Vector3.zero;

        data.curType = 2;
        MsgWuShengTreasure.Instance.ReqInfo(false);
    }

    private void OnBox01Click(GameObject go)
    {
        OnBoxClick(0);
    }
    private void OnBox02Click(GameObject go)
    {
        OnBoxClick(1);
    }
    private void OnBox03Click(GameObject go)
    {
        OnBoxClick(2);
    }

    /// <summary>
    /// Index 0..2 picks one of the three reward boxes. The click is ignored when boxList is null or
    /// too short. Every reward item with a positive id in that box's config is added to the shared
    /// curBoxReward list before the common reward dialog opens.
    /// </summary>
    private void OnBoxClick(int index)
    {
        if (data.boxList != null && data.boxList.Length > index)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(23);
            ALDAREX.GameDataMgr.commonData.curBoxReward.downTipsStr = JSUtil.FormatUIString(43159);

            JSCWushengTreasureLuckypointCfg cfg = CfgMgr.Instance.GetWushengTreasureLuckypointCfg((int)data.boxList[index].id);

            if (cfg.itemId1 > 0)
            {
                Items item = new Items((uint)cfg.itemId1, (uint)cfg.itemNum1);
                ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
            }
            if (cfg.itemId2 > 0)
            {
                Items item = new Items((uint)cfg.itemId2, (uint)cfg.itemNum2);
                ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
            }
            if (cfg.itemId3 > 0)
            {
                Items item = new Items((uint)cfg.itemId3, (uint)cfg.itemNum3);
                ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(item);
            }
            ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
        }
    }

    private void OnNotesClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(42057), GetNotesStr());
    }

    /// <summary>
    /// Builds one line per flip record: the item name in its color, the count, and the creation
    /// time shifted by the local time-zone offset. A null record list yields an empty string.
    /// </summary>
    private string GetNotesStr()
    {
        string notesText = "";
        if (data.recordList != null)
        {
            for (int i = 0; i < data.recordList.Length; i++)
            {
                PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(data.recordList[i].itemID, 0);
                string timeStr = JSUtil.FormatTimeYYMMDD((uint)(data.recordList[i].createTime + JSUtil.GetTimeZoneOffset()));
                notesText += JSUtil.FormatUIString(43167, new object[] { unit.TxtColor, unit.config.name, data.recordList[i].itemNum, timeStr }) + "\n";
            }
        }

        return notesText;
    }

    //开始翻牌
    private void OnOneClick(GameObject go)
    {
        // The ended-activity check comes before the debounce, so the warning shows on every tap
        // and does not update clickTime.
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_INFO_3, 0, JSUtil.FormatUIString(50140));
            return;
        }
        if (Time.time - clickTime < 0.6f) return;
        clickTime = Time.time;

        // A free flip skips the item check; otherwise a shortage of costItemNum opens the buy
        // dialog in place of a request.
        if (data.isFree)
        {
            MsgWuShengTreasure.Instance.ReqOne();
        }
        else
        {
            if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costItemID, data.costItemNum))
            {
                MsgWuShengTreasure.Instance.ReqOne();
            }
            else
            {
                OnBuyClick(null);
            }
        }
    }

    //开始十次翻牌
    private void OnTenClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_INFO_3, 0, JSUtil.FormatUIString(50140));
            return;
        }

        if (Time.time - clickTime < 0.6f) return;
        clickTime = Time.time;

        // Ten flips have no free path and check costItemNumTen against the same cost item.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costItemID, data.costItemNumTen))
        {
            MsgWuShengTreasure.Instance.ReqTen();
        }
        else
        {
            OnBuyClick(null);
        }
    }

    //购买
    private void OnBuyClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_FLOAT_INFO_3, 0, JSUtil.FormatUIString(50140));
            return;
        }

        GoodInfo info = null;

        if (data.curType == 1)
        {
            info = normalGoodInfo;
            // In normal mode the server value laseBuyTime is copied into the purchase limit first;
            // while it is negative the limit is still unknown, so only a refresh is requested and
            // no dialog opens.
            normalGoodInfo.leftTimes = data.laseBuyTime;
            if (data.laseBuyTime < 0)
            {
                //刷新购买最大次数
                MsgShop.Instance.ReqShopExchangeTimes(normalGoodInfo.goodID, (uint)normalGoodInfo.config.type);
                return;
            }
        }
        else
        {
            // Super mode opens the dialog directly; superGoodInfo.leftTimes is not updated here,
            // so it keeps the -1 set in OnInit.
            info = superGoodInfo;
        }

        //调出购买界面并设置默认值
        ALDAREX.FaceCenter.OpenBuyShopFace(new System.Object[] { info });
    }

    //大透明BG按钮
    private void OnBGBoxClick(GameObject go)
    {
        RunEnd();
    }

    //排名奖励列表刷新调用
    private void RefreshRankReward(GameObject go, int wrapIndex, int realIndex)
    {
        WuShengTreasureAwardItem item = rewardItemDic[go];

        // realIndex is zero or negative (see OnInit), so its absolute value is the list index;
        // rows past the end, or every row of an empty list, are hidden instead of drawn.
        int n = Mathf.Abs(realIndex);
        if (n >= data.rankIDList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdateItem(data.rankIDList[n]);
    }

    //额外奖励列表刷新调用
    private void RefreshExtraReward(GameObject go, int wrapIndex, int realIndex)
    {
        WuShengTreasureExtraAwardItem item = extraItemDic[go];

        int n = Mathf.Abs(realIndex);
        if (n >= data.extraAwardList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdateItem(data.extraAwardList[n]);
    }

    //排名信息列表刷新调用
    private void RefreshRankInfo(GameObject go, int wrapIndex, int realIndex)
    {
        WuShengTreasureRankInfoItem item = rankInfoDic[go];

        int n = Mathf.Abs(realIndex);
        if (n >= data.rankList.Length)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        item.UpdateFace(data.rankList[n]);
    }

    //开始转动
    private void RunStart()
    {
        // Always starts from slot 0 in lap 0; ZUpdate then moves the highlight until the second
        // lap reaches data.lastIndex.
        isRuning = true;
        index = 0;
        roundNum = 0;

        view.ClickBox_go.SetActive(true);
    }

    //结束转动
    private void RunEnd()
    {
        // Snaps the highlight to the won slot, so a skip by tap shows the same final position as a
        // full spin.
        view.PropIconTips_go.transform.localPosition = boxIconArr[data.lastIndex].mTransform.localPosition;
        isRuning = false;
        view.ClickBox_go.SetActive(false);

        // Reset after use, so a later spin started without a new result stops on slot 0.
        data.lastIndex = 0;

        //翻牌后自动打开奖励面板
        ALDAREX.FaceCenter.AutoOpenRewardsFace();
    }

    //刷新显示
    public void UpdateFace(ZEvent ev)
    {
        //翻牌时含有true则更新显示并开始闪光转动
        if (ev != null && ev.arg != null && ev.arg is bool && (bool)ev.arg)
        {
            RunStart();
        }

        UpdateBox();
        UpdateFace();

        // One-shot flag on the data object: shows the rank help once and then clears it.
        if (data.isShowTips)
        {
            OnRankTipsClick(view.AwardInfo_txt.gameObject);
            data.isShowTips = false;
        }
    }

    //刷新物品图标
    public void UpdateBox()
    { 
        //翻牌面板显示
        if (data.curType == 1)
        {
            for (int i = 0; i < data.normalList.Count; i++)
            {
                JSCWushengTreasureCfg cfg = CfgMgr.Instance.GetWushengTreasureCfg(data.normalList[i]);
                //设置显示
                SetIcon(boxIconArr[cfg.position - 1], cfg.itemID, cfg.itemNum);

                hongEffectArr[cfg.position - 1].SetActive(cfg.iconAvatar == 1 ? true : false);
                caiEffectArr[cfg.position - 1].SetActive(cfg.iconAvatar == 2 ? true : false);
            }
        }
        //超级面板显示
        else
        {
            for (int i = 0; i < data.superList.Count; i++)
            {
                
                JSCWushengTreasureCfg cfg = CfgMgr.Instance.GetWushengTreasureCfg(data.superList[i]);
                SetIcon(boxIconArr[cfg.position - 1], cfg.itemID, cfg.itemNum);

                hongEffectArr[cfg.position - 1].SetActive(cfg.iconAvatar == 1 ? true : false);
                caiEffectArr[cfg.position - 1].SetActive(cfg.iconAvatar == 2 ? true : false);
            }
        }
    }

    //刷新信息
    public void UpdateFace()
    {
        // Sizes the rank-info wrap to the current rankList, e.g. 5 entries gives minIndex -4, then
        // redraws rows and scrolls back to the top.
        view.RankInfo_warp.minIndex = -data.rankList.Length + 1;
        view.RankInfo_warp.ResetAllItem(false);
        view.RankInfo_pn.GetComponent<UIScrollView>().ResetPosition();

        //排行奖励总额描述
        view.AllRankAward_txt.text = JSUtil.FormatUIString(43146);
        //我的积分描述
        view.MyCore_txt.text = data.curCorde.ToString();
        //我的排名描述
        view.MyRank_txt.text = data.myRank > 0 ? data.myRank.ToString() : JSUtil.FormatUIString(40967);
        //排行榜人数上限描述
        view.RankNotes_txt.text = JSUtil.FormatUIString(40968, data.rankNum);

        //普通翻牌获取积分描述
        view.NormalScordInfo_txt.text = JSUtil.FormatUIString(43147, data.normalAddScord);
        //超级翻牌获取积分描述
        view.SuperScordInfo_txt.text = JSUtil.FormatUIString(43148, data.superAddScord);

        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)data.givePropID, 0);

        //充值换物品描述
        if (data.curType == 1)
        {
            view.RechargeWelfare_txt.text = JSUtil.FormatUIString(43163);
            view.RechargeWelfareInfo_txt.text = JSUtil.FormatUIString(43150, data.giveNeedNum, propUnit.TxtColor, propUnit.config.name + "*" + data.fixedGivePropNum);
            //玩家每次活动实际充值描述
            view.MyRechargeNum_txt.text = JSUtil.FormatUIString(43154, data.consume);
            //当前总共获得奖励描述
            view.MyRechargeReward_txt.text = JSUtil.FormatUIString(43158, data.givePropNum);
        }
        else
        {
            view.RechargeWelfare_txt.text = JSUtil.FormatUIString(43162);
            view.RechargeWelfareInfo_txt.text = JSUtil.FormatUIString(43149, data.giveNeedNum, propUnit.TxtColor, propUnit.config.name + "*" + data.fixedGivePropNum);
            view.MyRechargeNum_txt.text = JSUtil.FormatUIString(43153, data.recharge);
            view.MyRechargeReward_txt.text = JSUtil.FormatUIString(43157, data.givePropNum);
        }

        PropUnit costUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)data.costItemID, 0);
        //免费翻牌剩余次数描述
        view.OneFree_txt.text = data.isFree ? JSUtil.FormatUIString(40969):JSUtil.FormatUIString(40991);
        // The free-flip label and, at the end, the buy button are shown only while
        // countdown_double_real is above zero, matching the click guards.
        view.OneFree_txt.gameObject.SetActive(curActivity.countdown_double_real > 0);

        //更新消耗道具图标
        view.OneCost_sp.spriteName = costUnit.config.largeIcon;
        view.TenCost_sp.spriteName = costUnit.config.largeIcon;
        view.CurPropIcon_sp.spriteName = costUnit.config.largeIcon;
        //设置参与一次消耗品描述
        view.OneCost_txt.text = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costItemID,data.costItemNum) ? data.costItemNum.ToString() : EString.EFormat("[ff0000]{0}[-]", data.costItemNum.ToString());
        //设置参与十次消耗品描述
        view.TenCost_txt.text = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)data.costItemID, data.costItemNumTen) ? data.costItemNumTen.ToString() : EString.EFormat("[ff0000]{0}[-]", data.costItemNumTen.ToString());

        view.NormalToggleProp_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)data.normalCostItemID, 0).config.largeIcon;
        view.SuperToggleProp_sp.spriteName = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)data.superCostItemID, 0).config.largeIcon;

        //积分描述
        view.CurLuckyNum_txt.text = JSUtil.FormatUIString(40983, data.curLucky);

        // Box markers are placed only when exactly three boxes are known. The third box's
        // threshold sets the scale: x = -314 + 755 * need / third need, so with needs 100 and 400
        // the first marker sits at -314 + 755 * 0.25 = -125.25.
        if (data.boxList!= null && data.boxList.Length == 3)
        {
            JSCWushengTreasureLuckypointCfg cfg01 = CfgMgr.Instance.GetWushengTreasureLuckypointCfg((int)data.boxList[0].id);
            JSCWushengTreasureLuckypointCfg cfg02 = CfgMgr.Instance.GetWushengTreasureLuckypointCfg((int)data.boxList[1].id);
            JSCWushengTreasureLuckypointCfg cfg03 = CfgMgr.Instance.GetWushengTreasureLuckypointCfg((int)data.boxList[2].id);

            view.StateProgress01_sp.transform.localPosition = new Vector3(-314 + 755 * (cfg01.needIntegral * 1.0f / cfg03.needIntegral), -270, 0);
            view.StateProgress02_sp.transform.localPosition = new Vector3(-314 + 755 * (cfg02.needIntegral * 1.0f / cfg03.needIntegral), -270, 0);

            view.StateProgress01_txt.text = cfg01.needIntegral.ToString();
            view.StateProgress02_txt.text = cfg02.needIntegral.ToString();
            view.StateProgress03_txt.text = cfg03.needIntegral.ToString();

            // Fraction of the third threshold reached, e.g. 200 points out of 400 gives 0.5.
            view.ProgressBar_sp.fillAmount = data.curLucky * 1.0f / cfg03.needIntegral;

            view.StateProgress01_sp.spriteName = data.boxList[0].state>0 ? "baoxiang_dakai" : "baoxiang_guanbi";
            view.StateProgress02_sp.spriteName = data.boxList[1].state > 0 ? "baoxiang_dakai" : "baoxiang_guanbi";
            view.StateProgress03_sp.spriteName = data.boxList[2].state > 0 ? "baoxiang_dakai" : "baoxiang_guanbi";
        }
        else
        {
            // Without box data, the markers return to fixed positions, the labels are blanked and
            // every box shows closed.
            view.StateProgress01_sp.transform.localPosition = new Vector3(-62.58499f, -270, 0);
            view.StateProgress02_sp.transform.localPosition = new Vector3(188.8300f, -270, 0);

            view.StateProgress01_txt.text = "";
            view.StateProgress02_txt.text = "";
            view.StateProgress03_txt.text = "";

            view.ProgressBar_sp.fillAmount = 0f;

            view.StateProgress01_sp.spriteName = "baoxiang_guanbi";
            view.StateProgress02_sp.spriteName = "baoxiang_guanbi";
            view.StateProgress03_sp.spriteName = "baoxiang_guanbi";
        }

        view.NormalToggle_tog.Set(data.curType == 1);
        view.SuperToggle_tog.Set(data.curType == 2);

        // The selected mode tab gets the larger font (44 against 40) and the first of the two
        // colors.
        if (data.curType == 1)
        {
            view.NormalToggle_tog.Set(true);
            view.SuperToggle_tog.Set(false);

            view.NormalToggle_txt.fontSize = 44;
            view.SuperToggle_txt.fontSize = 40;

            view.NormalToggle_txt.color = new Color(0x80 / 255.0f, 0x3e / 255.0f, 0x1d / 255.0f);
            view.SuperToggle_txt.color = new Color(0xd8 / 255.0f, 0x96 / 255.0f, 0x7d / 255.0f);
        }
        else
        {
            view.NormalToggle_tog.Set(false);
            view.SuperToggle_tog.Set(true);

            view.NormalToggle_txt.fontSize = 40;
            view.SuperToggle_txt.fontSize = 44;

            view.NormalToggle_txt.color = new Color(0xd8 / 255.0f, 0x96 / 255.0f, 0x7d / 255.0f);
            view.SuperToggle_txt.color = new Color(0x80 / 255.0f, 0x3e / 255.0f, 0x1d / 255.0f);
        }

        view.CurPropNum_txt.text = costUnit.num.ToString();
        //是否开启购买按钮
        view.PropAdd_sp.gameObject.SetActive(curActivity.countdown_double_real > 0);
    }

    /// <summary>
    /// An id of 0 or less hides the slot; otherwise the icon is set up inside the callback passed
    /// to SetIconType.
    /// </summary>
    public void SetIcon(InstanceIconItem icon, int id, int num)
    {
        if (id > 0)
        {
            icon.SetIconType(() =>
            {
                icon.GoodsIcon.Initialize((uint)id);
                icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num, 2));
                icon.GoodsIcon.SetGoodSize(28);
                icon.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            icon.Hide();
        }
    }

    /// <summary>
    /// Closes this screen when the activity list no longer contains this activity type.
    /// </summary>
    private void OnDelActivity(ZEvent ev)
    {
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.WuShengTreasure))
        {
            ALDAREX.FaceCenter.CloseWuShengTreasureFace();
        }
    }

    public void ZUpdate()
    {
        // Once a second: refreshes the countdown, and requests new info when countdown_double
        // drops from positive to 0 between two ticks. Because beforeCountdown is updated each
        // time, the request fires only once per transition.
        updateTime += Time.deltaTime;
        if (updateTime > 1.0f)
        {
            updateTime = 0;
            view.CountDown_txt.text = JSUtil.FormatUIString(4902, curActivity.countdown_real);

            if (beforeCountdown > 0 && curActivity.countdown_double == 0)
            {
                MsgWuShengTreasure.Instance.ReqInfo(false);
            }
            beforeCountdown = curActivity.countdown_double;
        }

        //转动中
        if (isRuning)
        {
            runTime += Time.deltaTime;
            if (runTime > speed - roundNum* addSpeed)
            {
                runTime = 0;
                // The wrap check runs before the move, so index 12 becomes slot 0 of the next lap
                // and roundNum rises as that lap begins.
                if (index >= 12)
                {
                    index = 0;
                    roundNum++;
                }
                view.PropIconTips_go.transform.localPosition = boxIconArr[index].mTransform.localPosition;

                // roundNum > 0 makes sure at least one full lap is shown before stopping, even
                // when lastIndex is 0.
                if (roundNum > 0 && index == data.lastIndex)
                {
                    RunEnd();
                }
                index++;
            }
        }
    }
}

/// <summary>
/// Empty subclass that fixes the mediator's view type; every panel, label and widget read above
/// comes from WuShengTreasureUIPanel.
/// </summary>
public class WuShengTreasureFaceView : WuShengTreasureUIPanel
{
}
