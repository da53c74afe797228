/*
 * Tracks a dig-treasure activity. OnInit stores the activity ID and end time, reads the cost,
 * preview and box configs filtered by that ID, then requests the current info through
 * MsgDigTreasure. ComperChange compares the stored ID with the live activity and reinitializes or
 * clears when they differ. IsHaveNf combines the free draw count, the accumulated integral against
 * box thresholds and the bag count of the consumed item; among the methods here, only Clear writes
 * curIntger and freeTimes.
 */
using System.Collections.Generic;
using System;

public class DigTreasureData
{

    public List<PropUnit> cacheRewardList = new List<PropUnit>();
    public List<JSCNewServerTreasureCfg> previewList = new List<JSCNewServerTreasureCfg>();

    public Dictionary<uint, DigBoxUnit> boxDic = new Dictionary<uint, DigBoxUnit>();


    public uint goodID = 0;//商品ID

    public int consumePropID;//抽奖消耗道具
    public int consumePropOnceNum = 0;//抽奖消耗道具数量
    public int consumeIntgerOnceNum = 0;

    public JSCNewServerTreasureConfigCfg bgCfg;
    public uint activityID;//活动ID

    public uint curIntger;
    public uint freeTimes;
    public int endGridID;
    public uint activityEndTime;

    public ActivityUnit curActivityUnit;
    public void OnInit(uint activityID, uint activityEndTime)
    {
        this.activityID = activityID;
        this.activityEndTime = activityEndTime;
        // Each config reader filters on this.activityID, so the ID has to be stored before InitCfg
        // runs.
        InitCfg();
        InitServer();
    }

    public void InitCfg()
    {
        ReadConsume();
        ReadPreviewProp();
        ReadBox();
    }

    public void InitServer()
    {
        MsgDigTreasure.Instance.ReqAllInfo(activityID);
    }

    /// <summary>
    /// 比较configID判定当前活动实际情况
    /// </summary>
    /// <returns></returns>
    public bool ComperChange()
    {
        // Returns true whenever local data was reset. A different live activity ID triggers a full
        // reinit with the new ID and end time.
        curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.DigTreasure);
        if (curActivityUnit != null)
        {
            if (activityID != curActivityUnit.activityID)
            {
                Clear();
                OnInit((uint)curActivityUnit.activityID, curActivityUnit.activityEndTime);
                return true;
            }
        }
        else
        {
            // With no live activity, only the ID and counters are zeroed; bgCfg, previewList and
            // boxDic keep the previous activity's entries.
            Clear();
            return true;
        }

        return false;
    }

    private void ReadConsume()
    {
        goodID = 0;
        consumeIntgerOnceNum = 0;
        consumePropID = consumePropOnceNum = ALDAREX.GameDataMgr.propData.WANNENG_CHIP_ID;

        Dictionary<int, JSCNewServerTreasureConfigCfg>.Enumerator enumerator = CfgMgr.Instance.GetNewServerTreasureConfigCfgDic().GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.activityID == activityID)
            {
                bgCfg = enumerator.Current.Value;

                consumePropID = enumerator.Current.Value.needItemID;
                consumePropOnceNum = enumerator.Current.Value.needItemNum;
                consumeIntgerOnceNum = enumerator.Current.Value.getIntegral;

                // On a bad cost config the method returns with goodID still 0 and skips the shop
                // lookup, although bgCfg and the bad values have already been stored.
                if (consumePropID <= 0 || consumePropOnceNum <= 0)
                {
                    EDebug.LogError("新服寻宝:抽奖消耗道具配置异常!");
                    return;
                }
                Dictionary<int, JSCGoodsCfg>.Enumerator temEnumerator = CfgMgr.Instance.GetGoodsCfgDic().GetEnumerator();
                // The scan does not stop at a match, so if several goods sell the consumed item,
                // the last one enumerated sets goodID.
                while (temEnumerator.MoveNext())
                {
                    if (temEnumerator.Current.Value.shopItemID == consumePropID)
                    {
                        goodID = (uint)temEnumerator.Current.Value.id;
                    }
                }
                // Only the first config row for this activity is used.
                break;
            }
        }
    }

    private void ReadPreviewProp()
    {
        previewList.Clear();
        Dictionary<int, JSCNewServerTreasureCfg>.Enumerator enumerator = CfgMgr.Instance.GetNewServerTreasureCfgDic().GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.activityID == activityID)
            {
                previewList.Add(enumerator.Current.Value);
            }
        }

        // Preview entries are shown in ascending position order.
        previewList.Sort((JSCNewServerTreasureCfg a, JSCNewServerTreasureCfg b) 
            => { return JSUtil.CompareTo(a.position, b.position); });
    }

    private void ReadBox()
    {
        boxDic.Clear();

        Dictionary<int, JSCNewServerTreasureRewardCfg>.Enumerator enumerator
            = CfgMgr.Instance.GetNewServerTreasureRewardCfgDic().GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.activityID == activityID)
            {
                DigBoxUnit digBoxUnit = new DigBoxUnit(enumerator.Current.Value);
                // Dictionary.Add throws on a duplicate key; boxDic was cleared above, so a reinit
                // does not collide with the old activity's boxes.
                boxDic.Add(digBoxUnit.boxID, digBoxUnit);
            }
        }
    }

    /// <summary>
    /// Returns a new list sorted by ascending box ID; it is empty when there are no boxes.
    /// </summary>
    public List<DigBoxUnit> GetBoxSort()
    {
        List<DigBoxUnit> temList = new List<DigBoxUnit>();

        if (boxDic != null && boxDic.Count > 0)
        {
            Dictionary<uint, DigBoxUnit>.Enumerator enumerator = boxDic.GetEnumerator();

            while (enumerator.MoveNext())
            {
                temList.Add(enumerator.Current.Value);
            }

            temList.Sort((DigBoxUnit a, DigBoxUnit b)
             => { return JSUtil.CompareTo(a.boxID, b.boxID); });
        }
        return temList;
    }

    /// <summary>
    /// Configs and boxes stay in place; OnInit rebuilds them when a new activity is found.
    /// </summary>
    private void Clear()
    {
        activityID = 0;
        curIntger = 0;
        freeTimes = 0;
    }

    //是否有能领取的宝箱或者抽奖
    public bool IsHaveNf()
    {
        // Holding at least one consumed item counts as able to draw, whatever consumePropOnceNum
        // is.
        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)consumePropID);
        bool isHaveTool = propUnit != null ? propUnit.num >= 1 : false;

        //是否有可领取的宝箱
        bool isHaveReward = false;
        var enumerator = boxDic.GetEnumerator();
        // The loop stops at the first unclaimed box whose needIntegral has been reached; e.g.
        // curIntger 120 against a box needing 100 sets the flag.
        while (enumerator.MoveNext()
            && !isHaveReward)
        {
            if (enumerator.Current.Value.boxState == DigBoxState.NoGet
                && curIntger >= enumerator.Current.Value.cfg.needIntegral)
            {
                isHaveReward = true;
            }
        }
        return freeTimes > 0 || isHaveReward || isHaveTool;
    }

}
