/*
 * Tracks one level-gift activity on the client. RefData takes the opened gift id and the server's
 * gift list, looks up the configuration row and reward props, and keeps the matching server
 * entry's end time and state. UpdateTime asks the server for a fresh countdown once endTime has
 * passed. UpdateDownTime then corrects endTime from the reply, or resets everything when the gift
 * is no longer open. A role level-up re-requests the gift state, and Reset clears it all and
 * dispatches ONACTIVITYEND.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;

public class LimitLvBuyingData
{
    public uint activityID;
    public JSCActivityLevelGiftCfg Cfg;

    public List<PropUnit> propList = new List<PropUnit>();
    public Response16001.LevelGiftList info;
    public LvGift State = LvGift.Error;
    private Response16001.LevelGiftList[] levelGiftList;

    private bool isHaveChange = true;

    public bool isOpenActivity()
    {
        // All five conditions must hold. levelGiftList and activityID are set only in RefData, so
        // this stays false until RefData has run with a non-zero id and a non-null list.
        if (Cfg == null || openingID == 0 || CfgMgr.Instance.GetActivityLevelGiftCfg(openingID) == null || levelGiftList == null || activityID == 0)
            return false;
        return true;
    }

    public const double gapTime = 307;
    public double lastReqTime;  
    public double downTime;
    public double endTime;
    public int openingID = 0;

    public int VipRechargeID;//VIP充值列表里有没有这个礼包


    public void RefData(int id, Response16001.LevelGiftList[] list)
    {
        activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LimitLvBuying);

        // Removing first keeps repeated RefData calls from registering OnLevelUp more than once.
        ZEventCenter.RemoveEventListener("ROLEUPGRADE", OnLevelUp);
        ZEventCenter.AddEventListener("ROLEUPGRADE", OnLevelUp);

        // Configuration and props are rebuilt only when the id differs from the last call. Reset
        // sets openingID to 0, so the next non-zero id always counts as a change.
        isHaveChange = (int)openingID == id ? false : true;
        openingID = id;
        // The list must be stored before InitPropShowList and GetSerInfoById run, because both go
        // through isOpenActivity, which needs it non-null.
        levelGiftList = list;
        if (isHaveChange)
        {
            Cfg = null;
            if (openingID != 0)
            {
                Dictionary<int, JSCActivityLevelGiftCfg>.Enumerator iter = CfgMgr.Instance.GetActivityLevelGiftCfgDic().GetEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current.Value.id == openingID)
                    {
                        Cfg = iter.Current.Value;
                        VipRechargeID = Cfg.vip_rechargeID;
                        break;
                    }
                }
                iter.Dispose();
                // When no configuration row has this id, the method returns here, so info, endTime
                // and State keep their earlier values.
                if (Cfg == null)
                {
                    EDebug.LogError(EString.EFormat("activity_level_gift表中未找到id:{0}对应的数据", openingID));
                    return;
                }
                InitPropShowList();
            }
        }
   
        info = null;
        endTime = 0;
        // This lookup runs on every call, even for an unchanged id, so a new server list still
        // refreshes endTime and State.
        info = GetSerInfoById((uint)openingID);
        if (info != null)
        {
            endTime = info.stopTime;
            State = (LvGift)info.state;
        }
    }

    void InitPropShowList()
    {
        propList.Clear();
        if (isOpenActivity())
           propList = RewardPropById(Cfg.id);
    }

    public List<PropUnit> RewardPropById(int cfgID)
    {
        JSCActivityLevelGiftCfg cfg = CfgMgr.Instance.GetActivityLevelGiftCfg(cfgID);
        List<PropUnit> puList = new List<PropUnit>();
        if (cfg != null)
        {
            AddPropToList(cfg.itemID1, cfg.itemNum1, puList);
            AddPropToList(cfg.itemID2, cfg.itemNum2, puList);
            AddPropToList(cfg.itemID3, cfg.itemNum3, puList);
            AddPropToList(cfg.itemID4, cfg.itemNum4, puList);
        }
        return puList;
    }

    private void AddPropToList(int propID,int propNum, List<PropUnit> puList)
    {
        // Slots with a zero or negative id or count are skipped, so a row with two filled slots
        // gives a two-entry list.
        if (propID > 0 && propNum > 0)
        {
            PropUnit pu = new PropUnit();
            pu.id = (uint)propID;
            pu.num = (uint)propNum;
            puList.Add(pu);
        }
    }

    Response16001.LevelGiftList GetSerInfoById(uint id)
    {
        if (isOpenActivity())
        {
            for (int i = 0; i < levelGiftList.Length; i++)
            {
                if (levelGiftList[i].id == id)
                    return levelGiftList[i];
            }
            // An id missing from the server list resets all state, which also dispatches
            // ONACTIVITYEND, and the caller gets null.
            EDebug.LogError(EString.EFormat("LevelGiftList[]找不到id:{0}的信息", id));
            Reset();
        }
        return null;
    }

    public void OnLevelUp(ZEvent ev)
    {
        MsgLimitLvGift.Instance.ReqLimitLvGiftState(activityID);
    }

    public void UpdateTime()
    {
        // This fires once the server clock is at least one second past endTime, and endTime 0
        // means no running gift. For example, endTime 500 at server time 501 gives -1, so a new
        // countdown is requested.
        if (endTime - ZMG.TimeMgr.serverTime <= -1 && endTime != 0)
        {
            MsgLimitLvGift.Instance.ReqDownTime(openingID, activityID);
        }
    }


    public void UpdateDownTime(LvGift state, double leftTime, double serverTime)
    {
        // The time elapsed since the server stamped its reply is subtracted. For example, leftTime
        // 100 stamped at 1000 and read at 1003 gives 97.
        downTime = leftTime - (ZMG.TimeMgr.serverTime - serverTime);
        double localTimeleftTime = endTime - ZMG.TimeMgr.serverTime;
        double d = localTimeleftTime - downTime;
        
        if (state == LvGift.Opening && leftTime != 0)
        {
            // endTime moves only when it is off by a second or more. With endTime 1102 at time
            // 1003 the local value is 99, which is 2 away from 97, so endTime becomes 1100.
            if (localTimeleftTime - downTime >= 1 || localTimeleftTime - downTime <= -1)
            {
                endTime = ZMG.TimeMgr.serverTime + downTime;      
            }
        }
        else
        {
            // Any state other than Opening, or a zero leftTime, ends the gift locally, refreshes
            // the activity tips and asks the server for the current state.
            Reset();
            ALDAREX.GameDataMgr.activityData.ChangeNewTipsState(ActitityType.LimitLvBuying);
            MsgLimitLvGift.Instance.ReqLimitLvGiftState(activityID);
        }
    }
    public void Reset()
    {
        propList.Clear();
        Cfg = null;
        info = null;
        levelGiftList = null;
        openingID = 0;
        endTime = 0;
        VipRechargeID = 0;
        isHaveChange = true;
        State = LvGift.Error;
        ZEventCenter.DispatchEvent(new ZEvent("ONACTIVITYEND"));
    }
}
