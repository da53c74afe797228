/*
 * Holds client state for a time-limited gift activity. InitData looks up the running activity and,
 * only when its id changed, collects that activity's gift rows and VIP recharge rows from
 * configuration. InitShowPropList turns one gift row into a display prop list. JudgeCanBuy and
 * PreviousIsBuy read per-rank purchase states from StateDic, which is keyed from 1, and Reset
 * returns everything to its state before the first InitData.
 */
using System.Collections.Generic;
using UnityEngine;
public class LimitTimePreData
{
    /// <summary>
    /// -1 means nothing is loaded yet. InitData compares against it to skip rebuilding for the same
    /// activity.
    /// </summary>
    public int curActivityID = -1;
    public List<JSCActivityLimitGiftCfg> LimitGiftCfgList;
    public Dictionary<int,LimitState> StateDic;
    public ActivityUnit curActivityUnit;
    public List<PropUnit> propList;
    public List<JSCVipRechargeCfg> JSCVipRechargeCfgList;


    public int endTime;
    public int rank;

    public LimitTimePreData()
    {
        propList = new List<PropUnit>();
        LimitGiftCfgList = new List<JSCActivityLimitGiftCfg>();
        StateDic = new Dictionary<int, LimitState>();
        JSCVipRechargeCfgList = new List<JSCVipRechargeCfg>();
    }
    public void InitData()
    {
        curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.LimitTimePre);
        // A null activity unit leaves the previous lists untouched.
        if (curActivityUnit != null && curActivityUnit.activityID != curActivityID)
        {
            LimitGiftCfgList.Clear();
            JSCVipRechargeCfgList.Clear();
            curActivityID = curActivityUnit.activityID;
           Dictionary<int,JSCActivityLimitGiftCfg>.Enumerator iter = CfgMgr.Instance.GetActivityLimitGiftCfgDic().GetEnumerator();
            // The null placeholder at index 0 makes configuration rows start at index 1, the same
            // base as the rank keys in StateDic. Rows follow dictionary enumeration order.
            LimitGiftCfgList.Add(null);
            while (iter.MoveNext())
            {
                if (iter.Current.Value.activityID == curActivityID)
                {
                    LimitGiftCfgList.Add(iter.Current.Value);
                }
            }
            iter.Dispose();
            Dictionary<int, JSCVipRechargeCfg>.Enumerator iter2 = CfgMgr.Instance.GetVipRechargeCfgDic().GetEnumerator();
            while (iter2.MoveNext())
            {
                if (iter2.Current.Value.activityid == curActivityID)
                {
                    JSCVipRechargeCfgList.Add(iter2.Current.Value);
                }
            }
        }      
    }

    public void InitShowPropList(JSCActivityLimitGiftCfg LimitGiftCfg)
    {
        propList.Clear();
        // Only the id is checked, so a slot with a positive id and a zero count still adds an
        // entry. At most five props come out.
        if (LimitGiftCfg.itemID1 > 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)LimitGiftCfg.itemID1;
            p.num = (uint)LimitGiftCfg.itemNum1;
            propList.Add(p);
        }
        if (LimitGiftCfg.itemID2 > 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)LimitGiftCfg.itemID2;
            p.num = (uint)LimitGiftCfg.itemNum2;
            propList.Add(p);
        }
        if (LimitGiftCfg.itemID3 > 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)LimitGiftCfg.itemID3;
            p.num = (uint)LimitGiftCfg.itemNum3;
            propList.Add(p);
        }
        if (LimitGiftCfg.itemID4 > 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)LimitGiftCfg.itemID4;
            p.num = (uint)LimitGiftCfg.itemNum4;
            propList.Add(p);
        }
     
        if (LimitGiftCfg.itemID5 > 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)LimitGiftCfg.itemID5;
            p.num = (uint)LimitGiftCfg.itemNum5;
            propList.Add(p);
        }
    }

    public  bool JudgeCanBuy()
    {
        // Keys 1 through Count are read, so StateDic must hold consecutive keys from 1, and a gap
        // throws KeyNotFoundException. The result is true if any rank is still DontBuy.
        for (int i = 1; i <= StateDic.Count; i++)
        {
            if (StateDic[i] == LimitState.DontBuy)
                return true;
        }
        return false;
    }

    public bool PreviousIsBuy()
    {
        // Rank 1 has no predecessor and always passes. For rank 3 the result is false only when
        // rank 2 is still DontBuy.
        if (rank > 1 && StateDic[rank - 1] == LimitState.DontBuy)
        {
            return false;
        }
        return true;
    }
    public void Reset()
    {
        propList.Clear();
        StateDic.Clear();
        LimitGiftCfgList.Clear();
        JSCVipRechargeCfgList.Clear();
        curActivityUnit = null;
        curActivityID = -1;
        endTime = 0;
    }
}
