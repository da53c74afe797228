/*
 * Drives the treasure-draw panel. OnInit builds the icon wrappers and three recycled scroll lists,
 * OnOpen subscribes to data events and requests fresh info, and OnClose undoes the subscriptions.
 * Every displayed value comes from the shared SecretTreasureData and from the config row looked up
 * by its dataID. Each update event reloads that row and redraws the labels, lucky-stage markers,
 * stage icons and rank list. Draw and buy clicks first check that the activity still has time
 * left, then either send a request or fall through to buying the cost item, while ZUpdate
 * refreshes the countdown every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using ZMG;
using UI;

public class SecretTreasureFaceMdt : MediatorBase<SecretTreasureFaceView>, IZUpdate
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.SecretTreasureFace); }
    }

    public override int needPanelNum
    {
        get { return 4; }
    }

    /// <summary>
    /// 数据
    /// </summary>
    private SecretTreasureData data;

    //奖池物品
    private InstanceIconItem[] StageIcon01;
    /// <summary>
    /// Together with StageIcon01 and StageIcon03, forms three stages of four icon slots, filled by
    /// UpdateIcon from luckyReward01 to luckyReward03 of the data.
    /// </summary>
    private InstanceIconItem[] StageIcon02;
    private InstanceIconItem[] StageIcon03;

    /// <summary>
    /// Config row for data.dataID. It is assigned only in UpdateFace(ZEvent) and read by the click
    /// handlers and by UpdateFace().
    /// </summary>
    private JSCSecretTreasureCfg dataCfg;

    /// <summary>
    /// Each pool maps a row's GameObject to its controller, because the wrap callbacks receive only
    /// the GameObject.
    /// </summary>
    private Dictionary<GameObject, SecretTreasureAwardItem> rewardItemDic;

    private Dictionary<GameObject, ExtraAwardItem> extraItemDic;

    private Dictionary<GameObject, SecretTreasureRankInfoItem> rankInfoDic;

    /// <summary>
    /// Shop entry for the buy button; its leftTimes is overwritten from data.laseBuyTime on each
    /// buy click.
    /// </summary>
    private GoodInfo goodInfo;

    //活动实例
    private ActivityUnit curActivity;

    /// <summary>
    /// Time.time of the last accepted draw click. It is shared by the single and ten draws, so
    /// either one throttles the other.
    /// </summary>
    private float clickTime;
    /// <summary>
    /// Handle of the delayed call that hides the draw effect, stopped in OnClose.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Reverses OnOpen: stops the pending effect hide, hides the effect at once, removes the three
    /// listeners and the per-frame update. The handlers removed here must be the same methods that
    /// OnOpen registers.
    /// </summary>
    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(this.delayID);
        this.view.UI_baozang_choujiang_go.SetActive(false);
        ZEventCenter.RemoveEventListener("USING_PROP", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_SECRETTREASURE_UPDATE", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        AllUpdate.RemoveUpdate(this);
    }

    public override void OnOpen()
    {
        view.UI_baozang_choujiang_go.SetActive(false);
        // curActivity is fetched first, because ZUpdate, the click handlers and UpdateFace() all
        // read it.
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)this.data.activityID);
        //注册更新界面事件
        ZEventCenter.AddEventListener("USING_PROP", UpdateFace);
        ZEventCenter.AddEventListener("EV_SECRETTREASURE_UPDATE", UpdateFace);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);

        // UpdateFace(null) below draws from data already held and does not wait for these two
        // requests.
        MsgSecretTreasure.Instance.ReqInfo(true);
        MsgShop.Instance.ReqShopExchangeTimes(this.goodInfo.goodID, (uint)goodInfo.config.type);

        // Each sub-panel sits one depth above the previous one, so extra awards draw over rank
        // info, which draws over rank awards.
        this.view.RankAward_pn.depth = this.view.depth + 1;
        this.view.RankInfo_pn.depth = this.view.depth + 2;
        this.view.ExtraAward_pn.depth = this.view.depth + 3;

        // A null event skips the draw effect. This call also loads dataCfg, which UpdateFace() and
        // the click handlers need.
        UpdateFace(null);
        
        // Only the two reward lists are reset here; the rank-info list is re-ranged and reset
        // inside UpdateFace().
        this.view.RankAward_warp.ResetAllItem();
        this.view.ExtraAward_warp.ResetAllItem();
        this.view.RankAward_pn.GetComponent<UIScrollView>().ResetPosition();

        // Registered last, so ZUpdate never runs before curActivity is set.
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        this.data = null;
        this.dataCfg = null;
        this.curActivity = null;
        this.goodInfo = null;

        // Each stage's wrappers are cleared before the array is dropped, and each row pool is then
        // passed to ItemBase.ClearItemBase.
        for (int i = 0; i < StageIcon01.Length; i++)
        {
            this.StageIcon01[i].Clear();
        }
        this.StageIcon01 = null;
        for (int i = 0; i < StageIcon02.Length; i++)
        {
            this.StageIcon02[i].Clear();
        }
        this.StageIcon02 = null;
        for (int i = 0; i < StageIcon03.Length; i++)
        {
            this.StageIcon03[i].Clear();
        }
        this.StageIcon03 = null;

        ItemBase.ClearItemBase(rewardItemDic);
        ItemBase.ClearItemBase(extraItemDic);
        ItemBase.ClearItemBase(rankInfoDic);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(this.view.BG_go.GetComponent<UIWidget>(), 540, -540, -2, 2, this.go,2);

        JSUtil.AddUIAnchorByPixel(this.view.Left_go, UIAnchor.Side.Left, new Vector2(0, 0), this.go);
        JSUtil.AddUIAnchorByPixel(this.view.Right_go, UIAnchor.Side.Right, new Vector2(0, 0), this.go);

        // InitData is called on the shared data object before any of its lists are read below.
        this.data = ALDAREX.GameDataMgr.secretTreasureData;

        this.data.InitData();

        //折扣商品
        this.goodInfo = new GoodInfo();
        // Starts with leftTimes -1; OnBuyClick replaces that value from data.laseBuyTime.
        this.goodInfo.goodID = 107;
        this.goodInfo.canShop = 1;
        this.goodInfo.leftTimes = -1;

        this.rewardItemDic = new Dictionary<GameObject, SecretTreasureAwardItem>();
        this.rankInfoDic = new Dictionary<GameObject, SecretTreasureRankInfoItem>();
        this.extraItemDic = new Dictionary<GameObject, ExtraAwardItem>();

        this.StageIcon01 = new InstanceIconItem[4];
        this.StageIcon01[0] = new InstanceIconItem(view.StageIcon11_go, IconType.Icon_goods);
        this.StageIcon01[1] = new InstanceIconItem(view.StageIcon12_go, IconType.Icon_goods);
        this.StageIcon01[2] = new InstanceIconItem(view.StageIcon13_go, IconType.Icon_goods);
        this.StageIcon01[3] = new InstanceIconItem(view.StageIcon14_go, IconType.Icon_goods);

        this.StageIcon02 = new InstanceIconItem[4];
        this.StageIcon02[0] = new InstanceIconItem(view.StageIcon21_go, IconType.Icon_goods);
        this.StageIcon02[1] = new InstanceIconItem(view.StageIcon22_go, IconType.Icon_goods);
        this.StageIcon02[2] = new InstanceIconItem(view.StageIcon23_go, IconType.Icon_goods);
        this.StageIcon02[3] = new InstanceIconItem(view.StageIcon24_go, IconType.Icon_goods);

        this.StageIcon03 = new InstanceIconItem[4];
        this.StageIcon03[0] = new InstanceIconItem(view.StageIcon31_go, IconType.Icon_goods);
        this.StageIcon03[1] = new InstanceIconItem(view.StageIcon32_go, IconType.Icon_goods);
        this.StageIcon03[2] = new InstanceIconItem(view.StageIcon33_go, IconType.Icon_goods);
        this.StageIcon03[3] = new InstanceIconItem(view.StageIcon34_go, IconType.Icon_goods);


        // The three row prefabs load asynchronously. Each callback first clears its pool's
        // existing entries, then creates a fixed number of rows (6 reward, 3 extra, 8 rank info)
        // for the wrap content to recycle across all entries.
        AssetMgr.LoadAssetAsync("UI/SecretTreasureUI/SecretTreasureAwardItem.prefab", ao =>
        {
            ItemBase.ClearItemBase(rewardItemDic);

            GameObject itemGo = (GameObject)ao.GetAsset();
            for (int i = 0; i < 6; i++)
            {
                GameObject go = NGUITools.AddChild(this.view.RankAward_warp.gameObject, itemGo);
                SecretTreasureAwardItem cell = new SecretTreasureAwardItem();
                cell.OnAwake(go);
                rewardItemDic.Add(go, cell);
            }

            this.view.RankAward_warp.LieShu = 1;
            view.RankAward_warp.onInitializeItem = this.RefreshRankReward;
            this.view.RankAward_warp.maxIndex = 0;
            // Indices run from 0 down to -(count - 1). For example, 5 rank IDs give a minIndex of
            // -4, and RefreshRankReward turns realIndex -3 into list index 3.
            this.view.RankAward_warp.minIndex = -this.data.rankIDList.Count + 1;
            this.view.RankAward_warp.enabled = true;
            //不删除缓存
            this.view.RankAward_warp.cullContent = false;
        });

        AssetMgr.LoadAssetAsync("UI/SecretTreasureUI/ExtraAwardItem.prefab", ao =>
        {
            ItemBase.ClearItemBase(extraItemDic);

            GameObject itemGo = (GameObject)ao.GetAsset();
            for (int i = 0; i < 3; i++)
            {
                GameObject go = NGUITools.AddChild(this.view.ExtraAward_warp.gameObject, itemGo);
                ExtraAwardItem cell = new ExtraAwardItem();
                cell.OnAwake(go);
                extraItemDic.Add(go, cell);
            }

            this.view.ExtraAward_warp.LieShu = 1;
            view.ExtraAward_warp.onInitializeItem = this.RefreshExtraReward;
            this.view.ExtraAward_warp.maxIndex = 0;
            this.view.ExtraAward_warp.minIndex = -this.data.extraAwardList.Count + 1;
            this.view.ExtraAward_warp.enabled = true;
            //不删除缓存
            this.view.ExtraAward_warp.cullContent = false;
        });

        AssetMgr.LoadAssetAsync("UI/SecretTreasureUI/SecretTreasureRankInfoItem.prefab", ao =>
        {
            ItemBase.ClearItemBase(rankInfoDic);

            GameObject itemGo = (GameObject)ao.GetAsset();
            for (int i = 0; i < 8; i++)
            {
                GameObject go = NGUITools.AddChild(this.view.RankInfo_warp.gameObject, itemGo);
                SecretTreasureRankInfoItem cell = new SecretTreasureRankInfoItem();
                cell.OnAwake(go);
                rankInfoDic.Add(go, cell);
            }

            this.view.RankInfo_warp.LieShu = 1;
            view.RankInfo_warp.onInitializeItem = this.RefreshRankInfo;
            this.view.RankInfo_warp.maxIndex = 0;
            // minIndex is not set here; UpdateFace() sets it from rankArr's length on every
            // redraw.
            this.view.RankInfo_warp.enabled = true;
            //不删除缓存
            this.view.RankInfo_warp.cullContent = false;
        });

        UIEventListener.Get(this.view.OneClick_sp.gameObject).onClick = this.OnOneClick;
        UIEventListener.Get(this.view.TenClick_sp.gameObject).onClick = this.OnTenClick;
        UIEventListener.Get(this.view.UpdateRank_go).onClick = this.UpdateRank;
        UIEventListener.Get(this.view.PropAdd_sp.gameObject).onClick = this.OnBuyClick;
        UIEventListener.Get(this.view.AwardInfo_txt.gameObject).onClick = this.OnRankTipsClick;
        UIEventListener.Get(this.view.StageInfo_sp.gameObject).onClick = this.OnStatePoolClick;
        UIEventListener.Get(view.Notes_go).onClick = this.OnNotesClick;

        this.view.ClickBox_go.SetActive(false);
    }


    /// <summary>
    /// 记录说明
    /// </summary>
    /// <param name="go"></param>
    private void OnNotesClick(GameObject go)
    {
        string titleStr = JSUtil.FormatUIString(42057);
        string tipsStr = GetNotesStr();

        ALDAREX.FaceCenter.OpenHelpFace(titleStr, tipsStr);
    }
    /// <summary>
    /// Builds one line per draw record, each formatted through string 42058 from the item's colour
    /// and name, count, lucky value and date, and each ending in a newline. A null recordList gives
    /// an empty string.
    /// </summary>
    private string GetNotesStr()
    {
        string str = "";
        if (this.data.recordList != null)
        {
            for (int i = 0; i < this.data.recordList.Length; i++)
            {
                PropUnit pUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(this.data.recordList[i].itemID, 0);
                // createTime is shifted by JSUtil.GetTimeZoneOffset() before being formatted as a
                // date.
                string t = JSUtil.FormatTimeYYMMDD((uint)(this.data.recordList[i].createTime + JSUtil.GetTimeZoneOffset()));
                str += JSUtil.FormatUIString(42058, pUnit.TxtColor, pUnit.config.name, this.data.recordList[i].itemNum, this.data.recordList[i].luckyValue, t) + "\n";
            }
        }
        return str;
    }

    private void OnStatePoolClick(GameObject go)
    {
        // Picks a different title and text pair for the help face depending on data.isCross.
        if(this.data.isCross)
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40987), JSUtil.FormatUIString(40988));
        }
        else
        {
            ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40985), JSUtil.FormatUIString(40986));
        }
    }

    private void OnRankTipsClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40984), this.curActivity.cfg.Des);
    }

    private void OnBuyClick(GameObject go)
    {
        // Refuses with a float text when countdown_double_real is 0.
        if(this.curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CUSTOM_INFO, 0, JSUtil.FormatUIString(50140));
            return;
        }
        goodInfo.leftTimes = this.data.laseBuyTime;
        // A negative laseBuyTime re-requests the exchange times instead of opening the shop; zero
        // or more opens the buy face with that value as leftTimes.
        if(this.data.laseBuyTime < 0)
        {
            MsgShop.Instance.ReqShopExchangeTimes(goodInfo.goodID, (uint)goodInfo.config.type);
        }
        else
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
        }
    }

    /// <summary>
    /// 更新积分
    /// </summary>
    /// <param name="go"></param>
    private void UpdateRank(GameObject go)
    {
        MsgSecretTreasure.Instance.ReqInfo(false);
    }

    /// <summary>
    /// 单抽事件
    /// </summary>
    /// <param name="go"></param>
    private void OnOneClick(GameObject go)
    {
        if (this.curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CUSTOM_INFO, 0, JSUtil.FormatUIString(50140));

            return;
        }

        // Clicks within 0.3 s of the last accepted draw click are ignored. For example, after a
        // click at 10.0, one at 10.2 is dropped, while one at 10.35 goes through and becomes the
        // new clickTime.
        if (Time.time - this.clickTime < 0.3f)
        {
            return;
        }
        this.clickTime = Time.time;
        // A free single draw skips the item check. Without the free draw and without costItemNum
        // of the cost item, the click falls through to the buy flow.
        if (this.data.isFree || ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)this.dataCfg.costItemID, dataCfg.costItemNum))
        {
            MsgSecretTreasure.Instance.ReqOne();
        }
        else
        {
            OnBuyClick(null);
        }
    }

    /// <summary>
    /// 十连事件
    /// </summary>
    /// <param name="go"></param>
    private void OnTenClick(GameObject go)
    {
        if (this.curActivity.countdown_double_real == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CUSTOM_INFO, 0, JSUtil.FormatUIString(50140));

            return;
        }

        if (Time.time - this.clickTime < 0.3f)
        {
            return;
        }
        this.clickTime = Time.time;
        // The ten draw has no free path and always needs costItemNumTen of the cost item.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)this.dataCfg.costItemID, dataCfg.costItemNumTen))
        {
            MsgSecretTreasure.Instance.ReqTen();
        }
        else
        {
            OnBuyClick(null);
        }
    }

    private void RefreshRankReward(GameObject go, int wrapIndex, int realIndex)
    {
        // All three wrap callbacks follow one pattern. realIndex is 0 or negative, so its absolute
        // value indexes the list. Rows past the end are deactivated, and rows back in range are
        // reactivated before being filled.
        SecretTreasureAwardItem item = this.rewardItemDic[go];

        int index = Mathf.Abs(realIndex);

        if (index >= this.data.rankIDList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdateItem(this.data.rankIDList[index]);
    }

    private void RefreshExtraReward(GameObject go, int wrapIndex, int realIndex)
    {
        ExtraAwardItem item = this.extraItemDic[go];

        int index = Mathf.Abs(realIndex);

        if (index >= this.data.extraAwardList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdateItem(this.data.extraAwardList[index]);
    }

    private void RefreshRankInfo(GameObject go, int wrapIndex, int realIndex)
    {
        SecretTreasureRankInfoItem item = this.rankInfoDic[go];

        int index = Mathf.Abs(realIndex);

        if (index >= this.data.rankArr.Length)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.UpdateFace(this.data.rankArr[index]);
    }

    //更新显示
    public void UpdateFace(ZEvent ev)
    {
        // A true bool argument plays the draw effect for one second. Any other argument, including
        // null, skips the effect, but the rest of the redraw still runs.
        if (ev != null && ev.arg != null && ev.arg is bool && (bool)ev.arg)
        {
            view.UI_baozang_choujiang_go.SetActive(true);
            // delayID is overwritten on each effect, so OnClose stops only the handle stored last.
            delayID = BehaviourUtil.DelayCall(1f, delegate() { view.UI_baozang_choujiang_go.SetActive(false); });
        }
        // Reloaded on every event, since dataID in the data may change between updates.
        dataCfg = CfgMgr.Instance.GetSecretTreasureCfg(this.data.dataID);
        UpdateFace();
        UpdateIcon();
        // A pending tips request from the data opens the rank tips once, then the flag is cleared.
        if(this.data.isShowTips)
        {
            OnRankTipsClick(this.view.AwardInfo_txt.gameObject);
            this.data.isShowTips = false;
        }
    }

    //更新面板显示
    public void UpdateFace()
    {
        // The rank-info list is re-ranged to rankArr's current length and scrolled back to its
        // start on every redraw.
        this.view.RankInfo_warp.minIndex = -this.data.rankArr.Length + 1;
        this.view.RankInfo_warp.ResetAllItem();
        this.view.RankInfo_pn.GetComponent<UIScrollView>().ResetPosition();


        this.view.AllRankAward_txt.text = this.data.isCross ? JSUtil.FormatUIString(40963):JSUtil.FormatUIString(40964);

        this.view.MyCore_txt.text = this.data.curCorde.ToString();
        // A rank of 0 or less shows string 40967 instead of a number.
        this.view.MyRank_txt.text = (this.data.myRank > 0) ? this.data.myRank.ToString() : JSUtil.FormatUIString(40967);

        this.view.RankNotes_txt.text = JSUtil.FormatUIString(40968, this.dataCfg.rankNum);

        PropUnit pUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)this.dataCfg.costItemID, 0);
        this.view.RechargeWelfareInfo_txt.text = JSUtil.FormatUIString(40978, this.dataCfg.needGold, pUnit.TxtColor, pUnit.config.name + "*" + this.dataCfg.givingItemNum);
        this.view.MyRechargeNum_txt.text = JSUtil.FormatUIString(40979, this.data.rechargeGold);

        this.view.MyRechargeReward_txt.text = JSUtil.FormatUIString(40980,this.data.extraProp);

        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)this.dataCfg.costItemID, 0);
        this.view.OneFree_txt.text = data.isFree ? JSUtil.FormatUIString(40969) : JSUtil.FormatUIString(40991);
        this.view.OneFree_txt.gameObject.SetActive(curActivity.countdown_double_real > 0);
        this.view.OneCost_sp.spriteName = propUnit.config.largeIcon;
        this.view.TenCost_sp.spriteName = propUnit.config.largeIcon;
        this.view.CurPropIcon_sp.spriteName = propUnit.config.largeIcon;
        // Cost counts turn red through NGUI colour markup when the player holds fewer than needed;
        // for example, a cost of 10 with 7 held shows [ff0000]10[-].
        this.view.OneCost_txt.text = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)this.dataCfg.costItemID, dataCfg.costItemNum) ? this.dataCfg.costItemNum.ToString() : EString.EFormat("[ff0000]{0}[-]", this.dataCfg.costItemNum.ToString());
        this.view.TenCost_txt.text = ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)this.dataCfg.costItemID, dataCfg.costItemNumTen) ? this.dataCfg.costItemNumTen.ToString() : EString.EFormat("[ff0000]{0}[-]", this.dataCfg.costItemNumTen.ToString());
        
        this.view.CurLuckyNum_txt.text = JSUtil.FormatUIString(40983, data.curLucky);
        // Markers sit at x = -314 + 755 × luckyPoint / luckyPointMax. For example, luckyPoint1 200
        // with max 800 gives -314 + 188.75 = -125.25.
        this.view.StateProgress01_go.transform.localPosition = new Vector3(-314 + 755 * (this.dataCfg.luckyPoint1 * 1.0f / this.dataCfg.luckyPointMax), -270, 0);
        this.view.StateProgress02_go.transform.localPosition = new Vector3(-314 + 755 * (this.dataCfg.luckyPoint2 * 1.0f / this.dataCfg.luckyPointMax), -270, 0);
        this.view.StateProgress01_txt.text = this.dataCfg.luckyPoint1.ToString();
        this.view.StateProgress02_txt.text = this.dataCfg.luckyPoint2.ToString();
        this.view.StateProgress03_txt.text = this.dataCfg.luckyPoint3.ToString();

        // Multiplying by 1.0f makes the division floating point; for example, 300 of 800 gives a
        // fill of 0.375.
        this.view.ProgressBar_sp.fillAmount = this.data.curLucky * 1.0f / this.dataCfg.luckyPointMax;

        this.view.CurPropNum_txt.text = propUnit.num.ToString();

        // The buy button, like the free-draw label, shows only while countdown_double_real is
        // above 0.
        this.view.PropAdd_sp.gameObject.SetActive(curActivity.countdown_double_real > 0);
    }

    /// <summary>
    /// For each stage, slot i takes the i-th reward config ID from that stage's list. Slots past
    /// the list's end get ID 0 and are hidden, and entries past the fourth are never shown. For
    /// example, a stage with two rewards shows slots 0 and 1 and hides 2 and 3.
    /// </summary>
    public void UpdateIcon()
    {
        JSCSecretTreasureRewardCfg rewardcfg = null;

        for (int i = 0; i < StageIcon01.Length; i++)
        {
            if (i < this.data.luckyReward01.Count)
            {
                rewardcfg = CfgMgr.Instance.GetSecretTreasureRewardCfg(this.data.luckyReward01[i]);

                SetIcon(StageIcon01[i], rewardcfg.itemID, rewardcfg.itemNum);
            }
            else
            {
                SetIcon(StageIcon01[i], 0, 0);
            }
        }

        for (int i = 0; i < StageIcon02.Length; i++)
        {
            if (i < this.data.luckyReward02.Count)
            {
                rewardcfg = CfgMgr.Instance.GetSecretTreasureRewardCfg(this.data.luckyReward02[i]);

                SetIcon(StageIcon02[i], rewardcfg.itemID, rewardcfg.itemNum);
            }
            else
            {
                SetIcon(StageIcon02[i], 0, 0);
            }
        }

        for (int i = 0; i < StageIcon03.Length; i++)
        {
            if (i < this.data.luckyReward03.Count)
            {
                rewardcfg = CfgMgr.Instance.GetSecretTreasureRewardCfg(this.data.luckyReward03[i]);

                SetIcon(StageIcon03[i], rewardcfg.itemID, rewardcfg.itemNum);
            }
            else
            {
                SetIcon(StageIcon03[i], 0, 0);
            }
        }
    }

    /// <summary>
    /// Unlike ExtraAwardItem.SetIcon, a non-positive ID hides the icon here, since stage slots get
    /// no separate SetActive call.
    /// </summary>
    public void SetIcon(InstanceIconItem icon, int id, int num)
    {
        if (id > 0)
        {
            icon.SetIconType(()=>
            {
                icon.GoodsIcon.Initialize((uint)id);
                icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num,2));
                icon.GoodsIcon.SetGoodSize(48);
                icon.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            icon.Hide();
        }
    }

    private void OnDelActivity(ZEvent ev)
    {
        // Closes the panel only when SecretTreasure is no longer an active activity and
        // SecretTreasureCross is.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SecretTreasure)
        && ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SecretTreasureCross))//异服版此活动结束自动切换到另一个玩法
            ALDAREX.FaceCenter.CloseSecretTreasureFace();
    }

    /// <summary>
    /// Value of countdown_double from the previous frame. It starts at 0, so no request fires on
    /// the first frame.
    /// </summary>
    private int beforeCountdown;
    public void ZUpdate()
    {
        this.view.CountDown_txt.text = JSUtil.FormatUIString(4902, curActivity.countdown_real);
        // Requests info once when countdown_double drops from positive to 0, for example 1 on one
        // frame and 0 on the next. While it stays at 0, no further request is sent.
        if (beforeCountdown > 0 && curActivity.countdown_double == 0)
        {
            MsgSecretTreasure.Instance.ReqInfo(false);
        }
        beforeCountdown = curActivity.countdown_double;
    }
}
