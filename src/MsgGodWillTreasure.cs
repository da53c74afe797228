/*
 * Keeps the client's view of this treasure activity in step with the server by sending four
 * requests and handling six incoming messages. Each handler writes into
 * ALDAREX.GameDataMgr.godWillTreasureData and then raises a ZEvent. The 16151 info reply is the
 * central step: it replaces the score, rank, rank list, reward pool and box list all at once. The
 * purchase, chest and refresh replies each end by requesting 16151 again, so state is reloaded
 * from the server instead of being patched locally. The 16152 push replaces only the reward pool,
 * and the 16156 push merges task entries into pushTaskArr by missionID.
 */
using CEvent;
using UnityEngine;

public class MsgGodWillTreasure
{
    protected static MsgGodWillTreasure _instance;
    /// <summary>
    /// Creates the single shared instance on first access and returns that same object on every
    /// later access.
    /// </summary>
    public static MsgGodWillTreasure Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGodWillTreasure();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Binds each message ID to its handler. 16151, 16153, 16155 and 16159 are both sent by the Req
    /// methods and listened for here, so each reply comes back to its Res method. 16152 and 16156
    /// have no request in this class and arrive only as server pushes.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("16151", ResGodWillTreasureInfo);
        JsClient.instance.AddEventListener("16152", PushGodWillTreasureRewardList);
        JsClient.instance.AddEventListener("16153", ResGodWillTreasurePurchaserItems);
        JsClient.instance.AddEventListener("16155", ResGodWillTreasureReceiveChest);
        JsClient.instance.AddEventListener("16156", PushGodWillTreasureRecriveTaskReward);
        JsClient.instance.AddEventListener("16159", ResGodWillTreasureRefeshreWard);
    }

    /// <summary>
    /// isNeedShow is cast to uint, and a negative value would wrap to a large number. Within this
    /// class it is passed 0 after a purchase or chest claim and 1 after a refresh, and the reply's
    /// isShow sets isShowTips.
    /// </summary>
    public void ReqGodWillTreasureInfo(uint activityID,int isNeedShow)
    {
        Request16151 req = new Request16151();
        req.activityID = activityID;
        req.isNeedShow = (uint)isNeedShow;
        JsClient.instance.Request("16151", req);
    }
    /// <summary>
    /// On code 0, every list is replaced rather than merged, and a null list becomes an empty
    /// array, so readers never see null after a successful reply. rankArr takes the reply's array
    /// itself, while reward and box entries are copied into new objects. For example, a reply with
    /// three pool entries yields a rewardArr of length 3, where index i mirrors entry i and the old
    /// array is dropped.
    /// </summary>
    public void ResGodWillTreasureInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16151 res = (Response16151)serverMsg.msgBody;
            ALDAREX.GameDataMgr.godWillTreasureData.integral = (int)res.integral;
            ALDAREX.GameDataMgr.godWillTreasureData.myRank = res.myRank;
            // Any non-zero isShow counts as true, for example 2 gives true and 0 gives false.
            ALDAREX.GameDataMgr.godWillTreasureData.isShowTips = res.isShow != 0;
            if (res.rankList != null)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rankArr = res.rankList;
            }
            else
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rankArr = new Response16151.RankInfo[0];
            }
            if (res.rewardPoolList != null)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rewardArr = new RewardPoolInfoUnit[res.rewardPoolList.Length];
                for (int i = 0; i < res.rewardPoolList.Length; i++)
                {
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i] = new RewardPoolInfoUnit();
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].position = (int)res.rewardPoolList[i].position;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].itemNum = (int)res.rewardPoolList[i].itemNum;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].itemID = (int)res.rewardPoolList[i].itemID;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].curShopTimes = (int)res.rewardPoolList[i].curShopTimes;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].totalShopTimes= (int)res.rewardPoolList[i].totalShopTimes;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].isBought = (int)res.rewardPoolList[i].isBought;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].id = (int)res.rewardPoolList[i].id;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rewardArr = new RewardPoolInfoUnit[0];
            }
            if (res.boxList != null)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.boxArr = new Response16151.BoxInfo[res.boxList.Length];
                for (int i = 0; i < res.boxList.Length; i++)
                {
                    ALDAREX.GameDataMgr.godWillTreasureData.boxArr[i] = new Response16151.BoxInfo();
                    ALDAREX.GameDataMgr.godWillTreasureData.boxArr[i].id = res.boxList[i].id;
                    ALDAREX.GameDataMgr.godWillTreasureData.boxArr[i].isOpen = res.boxList[i].isOpen;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.godWillTreasureData.boxArr = new Response16151.BoxInfo[0];
            }
            // The update event is raised only after all three arrays have been rebuilt, so
            // listeners read a complete snapshot. A non-zero code raises nothing.
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODWILLTREASURE_UPDATA"));
        }

    }
    /// <summary>
    /// Rebuilds only rewardArr, using the same field mapping as the info reply. Score, rank, boxes
    /// and tips keep their last values.
    /// </summary>
    public void PushGodWillTreasureRewardList(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16152 res = (Push16152)serverMsg.msgBody;
            if (res.rewardPoolList != null)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rewardArr = new RewardPoolInfoUnit[res.rewardPoolList.Length];
                for (int i = 0; i < res.rewardPoolList.Length; i++)
                {
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i] = new RewardPoolInfoUnit();
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].position = (int)res.rewardPoolList[i].position;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].itemNum = (int)res.rewardPoolList[i].itemNum;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].itemID = (int)res.rewardPoolList[i].itemID;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].curShopTimes = (int)res.rewardPoolList[i].curShopTimes;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].totalShopTimes= (int)res.rewardPoolList[i].totalShopTimes;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].isBought = (int)res.rewardPoolList[i].isBought;
                    ALDAREX.GameDataMgr.godWillTreasureData.rewardArr[i].id = (int)res.rewardPoolList[i].id;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.godWillTreasureData.rewardArr = new RewardPoolInfoUnit[0];
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODWILLTREASURE_UPDATA"));
        }

    }
    public void ReqGodWillTreasurePurchaserItems(int activityID,int position)
    {
        Request16153 req = new Request16153();
        req.activityID = (uint)activityID;
        req.position = (uint)position;
        JsClient.instance.Request("16153", req);
    }
    /// <summary>
    /// Queues the single bought item as a reward, asks for fresh info with isNeedShow 0, then opens
    /// the rewards window. This handler raises no event of its own, so the UI redraws when the
    /// resulting 16151 reply dispatches EV_GODWILLTREASURE_UPDATA.
    /// </summary>
    public void ResGodWillTreasurePurchaserItems(ServerMessage serverMsg)
    {
        if(serverMsg.code==0)
        {
            Response16153 res = (Response16153)serverMsg.msgBody;
            PropUnit data = new PropUnit();
            data.id= res.itemID;
            data.num = res.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(data);
            // The follow-up request uses the activityID stored in godWillTreasureData, not the ID
            // passed to ReqGodWillTreasurePurchaserItems.
            ReqGodWillTreasureInfo(ALDAREX.GameDataMgr.godWillTreasureData.activityID,0);
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }
    public void ReqGodWillTreasureReceiveChest(int activityID,int id)
    {
        Request16155 req = new Request16155();
        req.activityID = (uint)activityID;
        req.id = (uint)id;
        JsClient.instance.Request("16155", req);
    }
    /// <summary>
    /// Adds every item in itemList to the reward list, then opens the rewards window, then raises
    /// the chest event, and finally requests fresh info so the box states reload.
    /// </summary>
    public void ResGodWillTreasureReceiveChest(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16155 res = (Response16155)serverMsg.msgBody;
            for (int i=0;i<res.itemList.Length;i++)
            {
                PropUnit data = new PropUnit();
                data.id = res.itemList[i].itemID;
                data.num = res.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(data);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODWILLTREASURE_PURCHASERITEMS"));
            ReqGodWillTreasureInfo(ALDAREX.GameDataMgr.godWillTreasureData.activityID,0);
        }
    }
    /// <summary>
    /// Merges each pushed entry through AnalysisTask and raises the event once, after all entries
    /// are merged.
    /// </summary>
    public void PushGodWillTreasureRecriveTaskReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16156 res = (Push16156)serverMsg.msgBody;
            Push16156.Event[] arr = res.eventList;
            for (int i = 0; i < res.eventList.Length; i++)
            {
                AnalysisTask(res.eventList[i].eventID, res.eventList[i].missionID, res.eventList[i].state);
            }
            ZEventCenter.DispatchEvent(new ZEvent("PUSHGODWILLTREASURE_RECRIVETASKREWARD"));
        }
    }
    /// <summary>
    /// Updates or inserts an entry keyed on missionID. The first entry with a matching missionID is
    /// overwritten and the method returns; otherwise a new entry is appended. For example, if the
    /// list holds mission 5 with state 0, a push of (event 9, mission 5, state 1) overwrites it,
    /// and a push for mission 7 adds a second entry.
    /// </summary>
    public void AnalysisTask(uint eventID, uint missionID, uint state)
    {
        for (int i = 0; i < ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr.Count; i++)
        {
            if (ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[i].missionID == missionID)
            {
                ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[i].eventID = eventID;
                ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[i].missionID = missionID;
                ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr[i].state = state;
                return;
            }
        }
        Push16156.Event data = new Push16156.Event();
        data.eventID = eventID;
        data.missionID = missionID;
        data.state = state;
        ALDAREX.GameDataMgr.godWillTreasureData.pushTaskArr.Add(data);
    }
    public void ReqGodWillTreasureRefeshreWard(int activityID)
    {
        Request16159 req = new Request16159();
        req.activityID =(uint)activityID;
        JsClient.instance.Request("16159", req);
    }
    /// <summary>
    /// Requests info with isNeedShow 1, then raises the refresh event right after sending, without
    /// waiting for that reply. Listeners of the refresh event still see the old pool until
    /// EV_GODWILLTREASURE_UPDATA follows.
    /// </summary>
    public void ResGodWillTreasureRefeshreWard(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16159 res = (Response16159)serverMsg.msgBody;
            Instance.ReqGodWillTreasureInfo(ALDAREX.GameDataMgr.godWillTreasureData.activityID,1);
            ZEventCenter.DispatchEvent(new ZEvent("EV_GODWILLTREASURE_REFRESHREWARD"));
        }
    }
}
