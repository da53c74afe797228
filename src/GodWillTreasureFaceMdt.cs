/*
 * Drives the god-will treasure event panel, which has a discount-item grid, a reward pool list, a
 * score ranking list, a hot-spot hero strip, and three score boxes on a progress bar. OnInit
 * builds recycled rows for each list from prefabs loaded asynchronously. OnOpen sends the info
 * requests and subscribes to update events, all of which route to UpdateFace, which redraws from
 * the shared GodWillTreasureData. The panel also registers for per-frame ZUpdate between OnOpen
 * and OnClose, which ticks the countdown, polls the server and closes the faces when the event
 * ends. Box clicks fill the shared curBoxReward object and hand the claim back through
 * ReqGodWillTreasureReceiveChest.
 */
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using System;
using UI;
using SharpKit.JavaScript;
using ZMG;
using Ixlarel.Asset;


[JsType(JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
public class GodWillTreasureFaceMdt : MediatorBase<GodWillTreasureFaceView>, IZUpdate
{
    /// <summary>
    /// The count of prop 1130015 taken in OnOpen. UpdateFace compares the current count against it
    /// to decide whether to request fresh info.
    /// </summary>
    private int propNum;
    /// <summary>
    /// Item ids for the hot-spot strip, fetched in OnInit with key 1218; HotSpotDaily reads it by
    /// row index.
    /// </summary>
    private int[] idArr;

    private Dictionary<GameObject, HotSpotItem> hotSpotItemDic = new Dictionary<GameObject, HotSpotItem>();
    private Dictionary<GameObject, RankingRewardItem> rewardItemDic = new Dictionary<GameObject, RankingRewardItem>();
    private Dictionary<GameObject, IntegralRankingItem> rankingItemDic = new Dictionary<GameObject, IntegralRankingItem>();
    private Dictionary<GameObject, GodWillTreasureBuyItem> buyItemDic = new Dictionary<GameObject, GodWillTreasureBuyItem>();
    /// <summary>
    /// Index of the box last clicked, set in OnclickBox and read by ReqGodWillTreasureReceiveChest
    /// when the claim button fires.
    /// </summary>
    private int boxIndex;
    /// <summary>
    /// Time in seconds since the countdown label was last updated; it resets after each full
    /// second.
    /// </summary>
    private float downTime = 0;
    /// <summary>
    /// Time in seconds since the last periodic info request; it resets at 600 and on open and
    /// close.
    /// </summary>
    private float ActivityTime = 0;

    /// <summary>
    /// Shop entry for good 108 used by the buy button; leftTimes starts at -1 and is replaced from
    /// data.laseBuyTime on each click.
    /// </summary>
    private GoodInfo goodInfo;
    public ActivityUnit curActivity;

    private GodWillTreasureData data;

    private JSCActivityLimitHerosRankCfg cfg;
    /// <summary>
    /// Shared by UpdateFace, which leaves it on the third box's config, and by OnclickBox, which
    /// points it at the clicked box; the chest request sends its id.
    /// </summary>
    private JSCActivityLimitHerosRewardCfg curBoxCfg;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenGodWillTreasure); }
    }

    public override int needPanelNum
    {
        get { return 5; }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, this.go, 2);

        data = ALDAREX.GameDataMgr.godWillTreasureData;
        // Initializes the shared data before any of the list ranges below read its arrays.
        data.InitData();
        goodInfo = new GoodInfo();
        goodInfo.goodID = 108;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
        idArr = data.GetHerosItemID((int)data.activityID, 1218);


        // Kept off until its prefab is loaded and its callback is set, then enabled inside the
        // load callback.
        view.grid_PurchaseProps_warp.enabled = false;
        view.ClickBox_go.SetActive(false);

        //购买特惠道具
        AssetMgr.LoadAssetAsync("UI/GodWillTreasureUI/GodWillTreasureBuyItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase<GodWillTreasureBuyItem>(buyItemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            // Nine rows, three per row in three columns, are recycled for the discount grid;
            // RefreshDaily hides any row that falls past the end of rewardArr.
            for (int i = 0; i < 3 * 3; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_PurchaseProps_warp.gameObject, go2);
                GodWillTreasureBuyItem item = new GodWillTreasureBuyItem();
                item.OnAwake(go);
                buyItemDic.Add(go, item);
            }
            view.grid_PurchaseProps_warp.LieShu = 3;
            view.grid_PurchaseProps_warp.onInitializeItem = RefreshDaily;
            view.grid_PurchaseProps_warp.maxIndex = 0;
            // Gives the row count as ceil(length × 0.33). For 7 rewards this is ceil(2.31) = 3
            // rows, so minIndex is -2; for 6 rewards it is ceil(1.98) = 2, so minIndex is -1.
            view.grid_PurchaseProps_warp.minIndex = -(Mathf.CeilToInt(data.rewardArr.Length * 0.33f) - 1);
            view.grid_PurchaseProps_warp.enabled = true;
            view.grid_PurchaseProps_warp.cullContent = false;

            view.grid_PurchaseProps_warp.ResetAllItem(false);
            view.panel_PurchaseProps_sv.ResetPosition();
        });

        //奖励池
        AssetMgr.LoadAssetAsync("UI/GodWillTreasureUI/RankingRewardItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase<RankingRewardItem>(rewardItemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_RankingReward_warp.gameObject, go2);
                RankingRewardItem item = new RankingRewardItem();
                item.OnAwake(go);
                rewardItemDic.Add(go, item);
            }
            view.grid_RankingReward_warp.LieShu = 1;
            view.grid_RankingReward_warp.onInitializeItem = RewardDaily;

            view.grid_RankingReward_warp.maxIndex = 0;
            // One row per pool entry, so 4 entries give a range of 0 to -3.
            view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
            view.grid_RankingReward_warp.enabled = true;
            view.grid_RankingReward_warp.cullContent = false;

            view.grid_RankingReward_warp.ResetAllItem(false);
            view.rankingReward_sv.ResetPosition();
        });

        //积分排行
        AssetMgr.LoadAssetAsync("UI/GodWillTreasureUI/IntegralRankingItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase<IntegralRankingItem>(rankingItemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_IntegralRanking_pn_warp.gameObject, go2);
                IntegralRankingItem item = new IntegralRankingItem();
                item.OnAwake(go);
                rankingItemDic.Add(go, item);
            }
            view.grid_IntegralRanking_pn_warp.LieShu = 1;
            view.grid_IntegralRanking_pn_warp.onInitializeItem = IntegralDaily;

            view.grid_IntegralRanking_pn_warp.maxIndex = 0;
            view.grid_IntegralRanking_pn_warp.minIndex = -data.rankArr.Length + 1;
            view.grid_IntegralRanking_pn_warp.enabled = true;
            view.grid_IntegralRanking_pn_warp.cullContent = false;

            view.grid_IntegralRanking_pn_warp.ResetAllItem(false);
            view.integralRanking_sv.ResetPosition();
        });


        /***************热点轮播Item*************/
        AssetMgr.LoadAssetAsync("UI/GodWillTreasureUI/HotSpotItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase<HotSpotItem>(hotSpotItemDic);
            GameObject go2 = (GameObject)ao.GetAsset();
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_redian_warp.gameObject, go2);
                HotSpotItem item = new HotSpotItem();
                item.OnAwake(go);
                hotSpotItemDic.Add(go, item);
            }
            view.Grid_redian_warp.LieShu = 1;
            view.Grid_redian_warp.maxIndex = 0;
            view.Grid_redian_warp.onInitializeItem = HotSpotDaily;
            // Unlike the other three lists, this range is set only here, because UpdateFace does
            // not reset the hot-spot strip.
            view.Grid_redian_warp.minIndex = -idArr.Length + 1;
            view.Grid_redian_warp.enabled = true;
            view.Grid_redian_warp.cullContent = false;

            view.Grid_redian_warp.ResetAllItem(false);
            view.dragScroll_sv.ResetPosition();
        });



        //初始化UI
        view.ClickBox_go.SetActive(false);


        //刷新
        UIEventListener.Get(view.Refresh_btn.gameObject).onClick = OnRefreshClick;
        //说明
        UIEventListener.Get(view.StandardInfo_txt.gameObject).onClick = OnRankTipsClick;

        //奖池说明
        UIEventListener.Get(view.introduce_btn.gameObject).onClick = OnStatePoolClick;

        // The three box objects share OnclickBox through index wrappers 0 to 2, matching boxList
        // and boxArr positions.
        UIEventListener.Get(view.StateProgress01_go).onClick = OnclickBox01;
        UIEventListener.Get(view.StateProgress02_go).onClick = OnclickBox02;
        UIEventListener.Get(view.StateProgress03_go).onClick = OnclickBox03;

        //购买道具
        UIEventListener.Get(view.AddProp_go).onClick = OnBuyHuanClick;
        //预览神将
        UIEventListener.Get(view.YuLan_btn.gameObject).onClick = OnLookHeroClick;
        //刷新宝库返回UpdateFace
        UIEventListener.Get(view.Button_Refresh_btn.gameObject).onClick = OnRefreshTreasureClick;
        //任务
        UIEventListener.Get(view.huoqu_btn.gameObject).onClick = OnTeskClick;

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        ItemBase.ClearItemBase<GodWillTreasureBuyItem>(buyItemDic);
        ItemBase.ClearItemBase<RankingRewardItem>(rewardItemDic);
        ItemBase.ClearItemBase<IntegralRankingItem>(rankingItemDic);
        ItemBase.ClearItemBase<HotSpotItem>(hotSpotItemDic);
        goodInfo = null;
        curActivity = null;
        cfg = null;
        curBoxCfg = null;
    }

    public override void OnOpen()
    {
        ActivityTime = 0;
        // Snapshot used by UpdateFace to detect that the prop count changed since the panel
        // opened.
        propNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(1130015);
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        view.Panel_PurchaseProps_pn.depth = view.depth + 1;
        view.RankingReward_pn.depth = view.depth + 1;
        view.IntegralRanking_pn.depth = view.depth + 1;
        view.Panel_pro_pn.depth = view.depth + 1;
        // Sub-panels sit one level above the main view, and the box panel sits one level higher so
        // it draws over them.
        view.ClickBox_pn.depth = view.depth + 2;


        view.Label_FlyUp_txt.text = JSUtil.FormatUIString(500350, CfgMgr.Instance.GetFunctionCfg(116).level);

        //更新事件
        ZEventCenter.AddEventListener("EV_GODWILLTREASURE_UPDATA", UpdateFace);
        //购买当前特惠宝典返回
        ZEventCenter.AddEventListener("USING_PROP", UpdateFace);
        //刷新奖励池返回UpdateFace
        ZEventCenter.AddEventListener("EV_GODWILLTREASURE_REFRESHREWARD", UpdateFace);
        // From here ZUpdate runs each frame until OnClose removes it, and it reads curActivity,
        // which is set above.
        AllUpdate.AddUpdate(this);

        // OnOpen does not redraw itself; the screen fills when one of the events registered above
        // fires.
        MsgGodWillTreasure.Instance.ReqGodWillTreasureInfo(data.activityID, 1);
        // goodInfo.config must already be resolvable for good 108, since its type is read here.
        MsgShop.Instance.ReqShopExchangeTimes(goodInfo.goodID, (uint)goodInfo.config.type);

    }

    public override void OnClose()
    {
        ActivityTime = 0;
        ZEventCenter.RemoveEventListener("EV_GODWILLTREASURE_REFRESHREWARD", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_GODWILLTREASURE_UPDATA", UpdateFace);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdateFace);
        AllUpdate.RemoveUpdate(this);
    }

    private void RefreshDaily(GameObject go, int wrapIndex, int realIndex)
    {
        GodWillTreasureBuyItem item = buyItemDic[go];
        // Row times three plus column gives the flat index. Real index -1 with wrap index 4 gives
        // 3 + 4 % 3 = 4, the fifth reward.
        int index = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
        // Slots past the last reward are hidden, so a partly filled last row shows only its real
        // items.
        if (index >= data.rewardArr.Length)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        item.UpdateFace(data.rewardArr[index]);
    }

    private void RewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        RankingRewardItem item = rewardItemDic[go];
        // Real indices count down from 0, so the absolute value is the position in the pool list.
        int index = Mathf.Abs(realIndex);
        if (index >= data.rewardPoolList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        item.UpdataItem(data.rewardPoolList[index]);
    }

    private void IntegralDaily(GameObject go, int wrapIndex, int realIndex)
    {
        IntegralRankingItem item = rankingItemDic[go];
        // The same negative-to-positive mapping is used for the ranking array.
        int index = Mathf.Abs(realIndex);
        if (index >= data.rankArr.Length)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        item.UpdateFace(data.rankArr[index]);
    }

    private void HotSpotDaily(GameObject go, int wrapIndex, int realIndex)
    {
        HotSpotItem item = hotSpotItemDic[go];
        int index = Mathf.Abs(realIndex);
        // Rows beyond the hero id list are hidden, so fewer than six ids leave the rest blank.
        if (index >= idArr.Length)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        item.Update(idArr[index]);
    }

    public void UpdateFace(ZEvent ev)
    {
        // The tip is shown only once per set flag, because the flag is cleared right after opening
        // it.
        if (data.isShowTips)
        {
            OnRankTipsClick(view.StandardInfo_txt.gameObject);
            data.isShowTips = false;
        }
        /***********************特惠宝典***********************/
        view.grid_PurchaseProps_warp.minIndex = -(Mathf.CeilToInt(data.rewardArr.Length * 0.33f) - 1);
        view.grid_PurchaseProps_warp.ResetAllItem(false);
        view.panel_PurchaseProps_sv.ResetPosition();

        /***********************奖池***********************/
        view.grid_RankingReward_warp.minIndex = -data.rewardPoolList.Count + 1;
        view.grid_RankingReward_warp.ResetAllItem(false);
        view.rankingReward_sv.ResetPosition();


        /***********************积分排行***********************/
        view.grid_IntegralRanking_pn_warp.minIndex = -data.rankArr.Length + 1;
        view.grid_IntegralRanking_pn_warp.ResetAllItem(false);
        view.integralRanking_sv.ResetPosition();

        view.MyIntegral_txt.text = ALDAREX.GameDataMgr.godWillTreasureData.integral.ToString();
        //-1是未上榜
        if (ALDAREX.GameDataMgr.godWillTreasureData.myRank == -1)
        {
            view.MyRanking_txt.text = JSUtil.FormatUIString(500010);
        }
        else {
            view.MyRanking_txt.text = ALDAREX.GameDataMgr.godWillTreasureData.myRank.ToString();
        }

        view.Label_PropNum_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(1130015).ToString();

        // propNum is updated only in OnOpen, so every redraw after the count has changed sends
        // another info request.
        if (propNum != ALDAREX.GameDataMgr.propData.GetPropUnitCount(1130015))
        {
            MsgGodWillTreasure.Instance.ReqGodWillTreasureInfo(data.activityID, 1);
        }

        /***********************宝箱以及进度条***********************/
        view.StateProgress01_txt.text = GetNeedIntegral(0) + JSUtil.FormatUIString(500011);
        view.StateProgress02_txt.text = GetNeedIntegral(1) + JSUtil.FormatUIString(500011);
        view.StateProgress03_txt.text = GetNeedIntegral(2) + JSUtil.FormatUIString(500011);
        // The third box is used as the full scale of the bar, so its needIntegral maps to the
        // right end.
        curBoxCfg = CfgMgr.Instance.GetActivityLimitHerosRewardCfg(data.boxList[2]);
        // Places each box at -412 + 944 × need / maxNeed. With needs of 100, 200 and 400, box 1
        // sits at -412 + 944 × 0.25 = -176 and box 3 at 532.
        view.StateProgress01_go.transform.localPosition = new Vector3(-412 + 944 * (GetNeedIntegral(0) * 1.0f / curBoxCfg.needIntegral), 0, 0);
        view.StateProgress02_go.transform.localPosition = new Vector3(-412 + 944 * (GetNeedIntegral(1) * 1.0f / curBoxCfg.needIntegral), 0, 0);
        view.StateProgress03_go.transform.localPosition = new Vector3(-412 + 944 * (GetNeedIntegral(2) * 1.0f / curBoxCfg.needIntegral), 0, 0);

        // The bar fill is score over the third box's need; a score of 300 against 400 gives 0.75,
        // and scores above the maximum give more than 1.
        view.ProgressBar_sp.fillAmount = data.integral * 1.0f / curBoxCfg.needIntegral;

        // Each box has its own pair of sprite names, and the first of the pair is used once the
        // box is opened.
        view.StateProgress01_go.GetComponent<UISprite>().spriteName = (data.boxArr[0].isOpen == 1) ? "zjbx02" : "zjbx01";
        view.StateProgress02_go.GetComponent<UISprite>().spriteName = (data.boxArr[1].isOpen == 1) ? "zjbx04" : "zjbx03";
        view.StateProgress03_go.GetComponent<UISprite>().spriteName = (data.boxArr[2].isOpen == 1) ? "zjbx06" : "zjbx05";

        // The glow is shown only for a box that is not yet opened and whose need the score has
        // reached.
        view.BoxEffect01_go.SetActive((data.boxArr[0].isOpen == 1 || data.integral < GetNeedIntegral(0)) ? false : true);
        view.BoxEffect02_go.SetActive((data.boxArr[1].isOpen == 1 || data.integral < GetNeedIntegral(1)) ? false : true);
        view.BoxEffect03_go.SetActive((data.boxArr[2].isOpen == 1 || data.integral < GetNeedIntegral(2)) ? false : true);
    }

    /// <summary>
    /// Valid indices are 0 to 2, the positions of the three boxes in boxList.
    /// </summary>
    public int GetNeedIntegral(int index)
    {
        return CfgMgr.Instance.GetActivityLimitHerosRewardCfg(data.boxList[index]).needIntegral;
    }

    public void ZUpdate()
    {
        downTime += Time.deltaTime;
        ActivityTime += Time.deltaTime;
        // Updates the countdown text about once a second instead of every frame.
        if (downTime > 1)
        {
            downTime = 0;
            view.TimeLabel_txt.text = curActivity.countdown_real;
        }
        // Asks for fresh treasure info every ten minutes while the panel is open.
        if (ActivityTime > 10 * 60)
        {
            MsgGodWillTreasure.Instance.ReqGodWillTreasureInfo(data.activityID, 1);
            ActivityTime = 0;
        }
        // Once the activity countdown reaches zero, this closes both the treasure face and the
        // task face; the check repeats on every frame.
        if (curActivity.countdown_double == 0)
        {
            ALDAREX.FaceCenter.CloseGodWillTreasuresFace();
            ALDAREX.FaceCenter.CloseGodWillTaskFace();
        }
    }




    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="go"></param>
    public void OnRefreshClick(GameObject go)
    {
        // When the real countdown is zero, this shows float text 4009 and sends no request; the
        // same guard is used by the buy, refresh-treasure and task buttons.
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULTE_ID, 0, JSUtil.FormatUIString(4009));
            return;
        }
        MsgGodWillTreasure.Instance.ReqGodWillTreasureInfo(data.activityID, 1);
    }

    /// <summary>
    /// 奖池说明
    /// </summary>
    /// <param name="go"></param>
    private void OnStatePoolClick(GameObject go)
    {
        // Picks one of two pairs of help strings depending on data.isOld; exactly one branch runs.
        if (data.isOld)
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500006), JSUtil.FormatUIString(500007));
            return;
        }
        if(!data.isOld)
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500008), JSUtil.FormatUIString(500009));
        }
    }

    /// <summary>
    /// 说明
    /// </summary>
    /// <param name="go"></param>
    private void OnRankTipsClick(GameObject go)
    {
        // The help body is the activity config's own description, so curActivity must already be
        // set by OnOpen.
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500013), curActivity.cfg.Des);
    }

    /// <summary>
    /// 查看神将
    /// </summary>
    /// <param name="go"></param>
    public void OnLookHeroClick(GameObject go)
    {
        // Uses the first id from key 1217, so that lookup must return at least one id.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)data.GetHerosItemID((int)data.activityID, 1217)[0];
        HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.chip;
        ALDAREX.FaceCenter.OpenHeroChipInfoFace();
    }

    /// <summary>
    /// 购买/换
    /// </summary>
    /// <param name="go"></param>
    private void OnBuyHuanClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULTE_ID, 0, JSUtil.FormatUIString(4009));
            return;
        }
        // Copies the remaining purchase count into the shop entry before the buy face reads it.
        goodInfo.leftTimes = data.laseBuyTime;
        // A negative count means the purchase count is not known yet, so this asks for it and for
        // fresh info, and opens nothing.
        if (data.laseBuyTime < 0)
        {
            MsgShop.Instance.ReqShopExchangeTimes(goodInfo.goodID, (uint)goodInfo.config.type);
            MsgGodWillTreasure.Instance.ReqGodWillTreasureInfo(data.activityID, 1);
            return;
        }

        ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
    }

    #region 宝箱领取
    /// <summary>
    /// 领取box1
    /// </summary>
    /// <param name="go"></param>
    public void OnclickBox01(GameObject go)
    {
        OnclickBox(0);
    }

    /// <summary>
    /// 领取box2
    /// </summary>
    /// <param name="go"></param>
    public void OnclickBox02(GameObject go)
    {
        OnclickBox(1);
    }

    /// <summary>
    /// 领取box3
    /// </summary>
    /// <param name="go"></param>
    public void OnclickBox03(GameObject go)
    {
        OnclickBox(2);
    }


    /// <summary>
    /// Passed as the claim button's callback in OnclickBox, so it runs later, using boxIndex and
    /// curBoxCfg as they are at that moment.
    /// </summary>
    public void ReqGodWillTreasureReceiveChest()
    {
        // Sends a request only when the score meets the box's need; otherwise the click does
        // nothing.
        if (data.integral >= CfgMgr.Instance.GetActivityLimitHerosRewardCfg(data.boxList[boxIndex]).needIntegral)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = true;
            MsgGodWillTreasure.Instance.ReqGodWillTreasureReceiveChest((int)data.activityID, curBoxCfg.id);
        }
    }
    #endregion

    private void OnclickBox(int index)
    {
        // Records the clicked box so that the claim callback can find it later.
        curBoxCfg = CfgMgr.Instance.GetActivityLimitHerosRewardCfg(data.boxList[index]);
        boxIndex = index;
        ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(27);
        // The first reward item is always added; items 2 and 3 are added only when their ids are
        // positive.
        Items prop1 = new Items((uint)curBoxCfg.itemId1, (uint)curBoxCfg.itemNum1);
        // Adds to the shared propItems list, which this method does not clear first.
        ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(prop1);
        if (curBoxCfg.itemId2 > 0)
        {
            Items prop2 = new Items((uint)curBoxCfg.itemId2, (uint)curBoxCfg.itemNum2);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(prop2);
        }
        if (curBoxCfg.itemId3 > 0)
        {
            Items prop3 = new Items((uint)curBoxCfg.itemId3, (uint)curBoxCfg.itemNum3);
            ALDAREX.GameDataMgr.commonData.curBoxReward.propItems.Add(prop3);
        }

        ALDAREX.GameDataMgr.commonData.curBoxReward.btnClick = ReqGodWillTreasureReceiveChest;

        // A box that cannot be claimed yet has its button disabled; an opened box also gets the
        // claimed label 28.
        if (data.integral < CfgMgr.Instance.GetActivityLimitHerosRewardCfg(data.boxList[index]).needIntegral)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = false;
        }
        if (data.boxArr[index].isOpen == 1)
        {
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnState = false;
            ALDAREX.GameDataMgr.commonData.curBoxReward.btnStr = JSUtil.FormatUIString(28);
        }

        ALDAREX.FaceCenter.OpenCommonBoxRewardsFace();
    }

    /// <summary>
    /// 刷新宝库
    /// </summary>
    /// <param name="go"></param>
    public void OnRefreshTreasureClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULTE_ID, 0, JSUtil.FormatUIString(4009));
            return;
        }
        // The reward-refresh reply arrives as EV_GODWILLTREASURE_REFRESHREWARD, which OnOpen
        // routes to UpdateFace.
        MsgGodWillTreasure.Instance.ReqGodWillTreasureRefeshreWard((int)data.activityID);
    }

    /// <summary>
    /// 任务
    /// </summary>
    /// <param name="go"></param>
    public void OnTeskClick(GameObject go)
    {
        if (curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULTE_ID, 0, JSUtil.FormatUIString(4009));
            return;
        }
        // Opens the task face, whose mediator lists the tasks of this same treasure data.
        ALDAREX.FaceCenter.OpenGodWillTeskFace();
    }
}
