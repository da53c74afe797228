/*
 * Keeps the super gift packs of the currently active CJLB activity. InitCfg loads every gift
 * config sorted by goldNum, and InitGift filters them for one activity id. It builds
 * SuperGiftInfoVO objects subject to version and purchase limits and attaches price, recharge id
 * and gold from the VIP recharge row with the same gold. Server responses and purchase pushes then
 * set per-gift state. Recharge events rebuild the list, keep the states and dispatch
 * SURPERGIFT_RECHARGE_REFRESH. Public readers load configs lazily when giftCfgList is empty.
 */
using System;
using System.Collections.Generic;

public class SuperGiftData
{
    public const string  SURPERGIFT_RECHARGE_REFRESH = "SURPERGIFT_RECHARGE_REFRESH";

    /// <summary>
    /// Holds the activity id giftList was last built for; InitGift skips rebuilding for the same id
    /// unless forced.
    /// </summary>
    public int curID = 0;
    public bool isRechargeing = false;
    public int endTime = 0;
    public List<SuperGiftInfoVO> giftList = new List<SuperGiftInfoVO>();
    public List<JSCActivitySuperGiftCfg> giftCfgList = new List<JSCActivitySuperGiftCfg>();
    /// <summary>
    /// Holds the last gift marked bought by BuyedGift; it keeps its old value when a purchase push
    /// matches no gift.
    /// </summary>
    public SuperGiftInfoVO curBuyedInfo = null;

    public SuperGiftData()
    {
        // Both recharge events go to one handler, which does nothing when ev.arg equals ev.arg1.
        CEvent.ZEventCenter.AddEventListener("RECHARGE_NUM",new CEvent.EventFunc<CEvent.ZEvent>(RefreshGiftInfo_Recharge));
        CEvent.ZEventCenter.AddEventListener("RECHARGE_COUNT", new CEvent.EventFunc<CEvent.ZEvent>(RefreshGiftInfo_Recharge));
    }

    /// <summary>
    /// Appends every gift config and sorts by goldNum. It does not clear first, so callers only run
    /// it while giftCfgList is empty.
    /// </summary>
    public void InitCfg()
    {
        foreach (KeyValuePair<int, JSCActivitySuperGiftCfg> item in CfgMgr.Instance.GetActivitySuperGiftCfgDic())
        {
            giftCfgList.Add(item.Value);
        }

        giftCfgList.Sort((a, b) =>
        {
            return JSUtil.CompareTo(a.goldNum, b.goldNum);
        });
    }

    /// <summary>
    /// Returns BG_picture of the first config, in goldNum order, whose activityID equals the
    /// current CJLB activity; returns 0 when no such activity is active or none matches.
    /// </summary>
    public int GetBGIndex()
    {
        if(giftCfgList.Count == 0)
        {
            InitCfg();
        }

        uint activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJLB);

        if(activityID != 0)
        {
            for (int i = 0; i < giftCfgList.Count; i++)
            {
                if (giftCfgList[i].activityID == activityID)
                {
                    return giftCfgList[i].BG_picture;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Uses the same lookup as GetBGIndex but returns ShowTitlename, or an empty string.
    /// </summary>
    public string GetActivityTile()
    {
        if(giftCfgList.Count == 0)
        {
            InitCfg();
        }

        uint activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJLB);

        if (activityID != 0)
        {
            for (int i = 0; i < giftCfgList.Count; i++)
            {
                if (giftCfgList[i].activityID == activityID)
                {
                    return giftCfgList[i].ShowTitlename;
                }
            }
        }

        return "";
    }

    /// <summary>
    /// An empty title, including when no activity is found, returns false.
    /// </summary>
    public bool IsDuanwu()
    {
        return GetActivityTile().Contains("端午");
    }

    /// <summary>
    /// Rebuilds giftList for one activity. Recharge rows of cardType 3 for this activity with pf 3
    /// or 1 are keyed by gold, and each built gift takes price, rechargeID and gold from the row
    /// matching its goldNum. Two qualifying rows with the same gold make Dictionary.Add throw, and
    /// a gift with no matching row throws KeyNotFoundException.
    /// </summary>
    public void InitGift(int activityID,bool isforceUpdate = false)
    {
        if (curID == activityID && !isforceUpdate)
        {
            return;
        }

        curID = activityID;
        giftList.Clear();

        Dictionary<int, JSCVipRechargeCfg> vipRechargeDic = new Dictionary<int, JSCVipRechargeCfg>();
        foreach (KeyValuePair<int, JSCVipRechargeCfg> item in CfgMgr.Instance.GetVipRechargeCfgDic())
        {
            JSCVipRechargeCfg cfg = item.Value;
            if (cfg.cardType == 3 && cfg.activityid == activityID)
            {
                if (cfg.pf == 3 || cfg.pf == 1)
                {
                    vipRechargeDic.Add(cfg.gold, cfg);
                }
            }
        }

        // j walks every config while i counts gifts actually added, so giftList[i] is the one just
        // appended even when CreateSuperGiftInfoVo skipped earlier configs. An rmb of 600 gives a
        // price of 6.0.
        for (int j = 0,i = 0; j < giftCfgList.Count; j++)
        {
            if (giftCfgList[j].activityID == curID)
            {
                SuperGiftInfoVO giftInfo = CreateSuperGiftInfoVo(giftCfgList[j]);
                if (giftInfo != null)
                {
                    giftList.Add(giftInfo);

                    int goldNum = giftCfgList[j].goldNum;
                    giftList[i].price = vipRechargeDic[goldNum].rmb / 100.0f;
                    giftList[i].rechargeID = vipRechargeDic[goldNum].id;
                    giftList[i].gold = vipRechargeDic[goldNum].gold;
                    i++;
                }
            }
        }
    }

    /// <summary>
    /// version_Limit_andriod 1 always creates the gift. Value 2 requires the player to have neither
    /// credit gold nor recharges, or isHide2000 to be false, and also requires CreditGoldNum or
    /// RechargeCount to reach its buy limit. Example: isHide2000 false, CreditGoldNum 500 and
    /// Buy_Limit_count 300 create it, while with isHide2000 true the same player gets null. Any
    /// other value returns null and the gift is skipped.
    /// </summary>
    private SuperGiftInfoVO CreateSuperGiftInfoVo(JSCActivitySuperGiftCfg cfg)
    {
        SuperGiftInfoVO item = null;

        switch (cfg.version_Limit_andriod)
        {
            case 1:
                item = new SuperGiftInfoVO(cfg);
                break;
            case 2:
                if((ALDAREX.GameDataMgr.playerData.CreditGoldNum <= 0 && ALDAREX.GameDataMgr.playerData.RechargeCount <= 0) || !VersionMgr.Instance.isHide2000)
                {
                    if (ALDAREX.GameDataMgr.playerData.CreditGoldNum >= cfg.Buy_Limit_count || ALDAREX.GameDataMgr.playerData.RechargeCount >= cfg.Buy_Limit_times)
                    {
                        item = new SuperGiftInfoVO(cfg);
                    }
                }
                
                break;
            default:
                break;
        }

        return item;
    }

    /// <summary>
    /// Loads configs if needed and rebuilds only when the activity changed, then copies each server
    /// state onto gifts with the same goldNum. A null array or an unmatched gift leaves that gift's
    /// state as it was, which is 0 after a rebuild.
    /// </summary>
    public void RefreshGiftInfo(Response12911.GiftInfo[] giftInfos,int activityID)
    {
        if (giftCfgList.Count == 0)
        {
            InitCfg();
        }

        InitGift(activityID);

        for (int i = 0; giftInfos != null && i < giftInfos.Length; i++)
        {
            for (int j = 0; j < giftList.Count; j++)
            {
                if (giftInfos[i].goldNum == giftList[j].giftCfg.goldNum)
                {
                    giftList[j].state = giftInfos[i].state;
                }
            }
        }
    }

    public void RefreshGiftInfo_Recharge(CEvent.ZEvent ev)
    {
        // The casts unbox, so both arguments must be boxed uint; equal values mean nothing
        // changed.
        uint arg = (uint)ev.arg;
        uint arg1 = (uint)ev.arg1;

        if (arg == arg1) return;

        if (giftCfgList.Count == 0)
        {
            InitCfg();
        }

        int activityID = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJLB);

        if(activityID == 0)
        {
            return;
        }

        // States are saved by goldNum before the forced rebuild, because the rebuild creates new
        // objects and CreateSuperGiftInfoVo decides from CreditGoldNum and RechargeCount. Gifts
        // still present get their state back and new ones start at 0. A repeated goldNum in
        // giftList makes Add throw.
        Dictionary<int, uint> stateDic = new Dictionary<int, uint>();

        for (int i = 0; i < giftList.Count; i++)
        {
            stateDic.Add(giftList[i].giftCfg.goldNum, giftList[i].state);
        }

        InitGift(activityID,true);

        for (int i = 0; i < giftList.Count;i ++ )
        {
            if(stateDic.ContainsKey(giftList[i].giftCfg.goldNum))
            {
                giftList[i].state = stateDic[giftList[i].giftCfg.goldNum];
            }
        }

        stateDic.Clear();

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(SURPERGIFT_RECHARGE_REFRESH));
    }

    /// <summary>
    /// Marks the first gift with the pushed goldNum as bought (state 1) and stores it in
    /// curBuyedInfo; InitGift rebuilds first only if the activity changed.
    /// </summary>
    public void BuyedGift(Push12912 info)
    {
        if (giftCfgList.Count == 0)
        {
            InitCfg();
        }

        InitGift((int)info.activityID);

        for (int j = 0; j < giftList.Count; j++)
        {
            if (info.goldNum == giftList[j].giftCfg.goldNum)
            {
                giftList[j].state = 1;
                curBuyedInfo = giftList[j];
                break;
            }
        }
    }


    /// <summary>
    /// Any nonzero state counts as bought, and an empty giftList returns true.
    /// </summary>
    public bool IsAllBuy()
    {
        for (int i = 0; i < giftList.Count; i++)
        {
            if(giftList[i].state == 0)
            {
                return false;
            }
        }

        return true;
    }

}

/// <summary>
/// Unpacks the config's numbered item fields into arrays of length giftNum. Only slots 0 to 5 are
/// filled, so any slot past the sixth stays 0.
/// </summary>
public class SuperGiftInfoVO
{
    public uint state = 0;
    public float price = 0f;
    public int rechargeID = 0;
    public int gold = 0;
    public int[] itemIDArr;
    public int[] itemNumArr;

    public JSCActivitySuperGiftCfg giftCfg;

    public SuperGiftInfoVO(JSCActivitySuperGiftCfg _giftCfg)
    {
        giftCfg = _giftCfg;
        itemIDArr = new int[giftCfg.giftNum];
        itemNumArr = new int[giftCfg.giftNum];

        for (int i = 0; i < giftCfg.giftNum; i++)
        {
            switch(i)
            {
                case 0:
                    itemIDArr[i] = giftCfg.itemID_1;
                    itemNumArr[i] = giftCfg.itemNum_1;
                    break;
                case 1:
                    itemIDArr[i] = giftCfg.itemID_2;
                    itemNumArr[i] = giftCfg.itemNum_2;
                    break;
                case 2:
                    itemIDArr[i] = giftCfg.itemID_3;
                    itemNumArr[i] = giftCfg.itemNum_3;
                    break;
                case 3:
                    itemIDArr[i] = giftCfg.itemID_4;
                    itemNumArr[i] = giftCfg.itemNum_4;
                    break;
                case 4:
                    itemIDArr[i] = giftCfg.itemID_5;
                    itemNumArr[i] = giftCfg.itemNum_5;
                    break;
                case 5:
                    itemIDArr[i] = giftCfg.itemID_6;
                    itemNumArr[i] = giftCfg.itemNum_6;
                    break;
            }
        }
    }
}
