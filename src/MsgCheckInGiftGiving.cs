/*
 * Keeps the client's check-in gift data for one activity in step with the server. Each Req method
 * builds a request and sends it through JsClient. Init registers the matching handlers, and each
 * handler receives a ServerMessage that carries the reply body and the echoed request. The 16521
 * reply and the 16522 message rewrite checkInGiftGivingData on ALDAREX.GameDataMgr, raise two
 * notify flags and dispatch EV_CHECKINMAIN_UPDATE. The check-in, supplement and prize handlers
 * instead re-request 16521 to refresh that state, fill the shared rewards list and open the
 * rewards face. Init needs to run before requests go out so that their replies are routed here.
 */
using DRARIRO;
using CEvent;

public class MsgCheckInGiftGiving
{
   
    /// <summary>
    /// Created on first read of Instance, with no locking around the null check.
    /// </summary>
    protected static MsgCheckInGiftGiving _instance = null;
    public static MsgCheckInGiftGiving Instance
    {
        get
        {
            if (_instance == null)
            {                
                _instance = new MsgCheckInGiftGiving();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Each numeric id is turned into a string by concatenation with "", so it matches the string
    /// ids passed to Request. PushMainInterfaceData is bound to 16522, which has no request method
    /// in this class.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener(16521 + "", ResMainInterfaceData);
        JsClient.instance.AddEventListener(16522 + "", PushMainInterfaceData);
        JsClient.instance.AddEventListener(16523 + "", ResCheckIn);
        JsClient.instance.AddEventListener(16525 + "", ResCanSupplement);
        JsClient.instance.AddEventListener(16527 + "", ResCumulativeLoginInfo);
    }
    /// <summary>
    /// Asks for the full check-in state of activityID. ResMainInterfaceData handles the reply, and
    /// the request object comes back as serverMsg.self.
    /// </summary>
    public void ReqMainInterfaceData(uint activityID)
    {
        Request16521 requestMsg = new Request16521();
        requestMsg.activityID = activityID;
        JsClient.instance.Request("16521", requestMsg);
    }
    /// <summary>
    /// Only code 0 is processed. Any other code leaves the stored data as it was and raises no
    /// notification or event.
    /// </summary>
    public void ResMainInterfaceData(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16521 responseMsgBody = (Response16521)serverMsg.msgBody;
            Request16521 msg = (Request16521)serverMsg.self;
            // Both flags start false and become true as soon as any entry in their list has state
            // 1, so an empty list leaves them false.
            bool isCanCheckIn = false;
            bool isCanReward = false;
            ALDAREX.GameDataMgr.checkInGiftGivingData.todayConsume = responseMsgBody.todayConsume;
            ALDAREX.GameDataMgr.checkInGiftGivingData.signInDays = responseMsgBody.signInDays;
            ALDAREX.GameDataMgr.checkInGiftGivingData.curDay = responseMsgBody.curDay;
            
            // The day list is cleared before it is rebuilt, so days missing from this reply
            // disappear. AnalysisChickUnit then appends each entry, or overwrites an earlier entry
            // from this same reply that has the same id.
            ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList.Clear();
            for (int i = 0; i < responseMsgBody.signInList.Length; i++)
            {
                if(responseMsgBody.signInList[i].state == 1)
                {
                    isCanCheckIn = true;
                }
                
                // The raw state is cast to CheckState without a range check, so a value outside
                // the enum is stored as it is.
                AnalysisChickUnit(responseMsgBody.signInList[i].id, (CheckState)responseMsgBody.signInList[i].state, responseMsgBody.signInList[i].day);
            }
            // Unlike the day list, rewardDic is not cleared. Ids in the reply are inserted or
            // overwritten, while ids absent from the reply keep their earlier state.
            for (int i = 0; i < responseMsgBody.rewardList.Length; i++)
            {
                if (responseMsgBody.rewardList[i].rewardState == 1)
                {
                    isCanReward = true;
                }

                if (ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic.ContainsKey(responseMsgBody.rewardList[i].id))
                {
                    ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic[responseMsgBody.rewardList[i].id] = (int)responseMsgBody.rewardList[i].rewardState;
                }
                else
                {
                    ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic.Add(responseMsgBody.rewardList[i].id, (int)responseMsgBody.rewardList[i].rewardState);
                }
            }
            // Runs after both lists are stored, so any listener that reads checkInGiftGivingData
            // sees the new values.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_CanReceive, isCanCheckIn);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_CanCheckIn, isCanReward);
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHECKINMAIN_UPDATE"));
        }
    }
    /// <summary>
    /// Applies the same update as ResMainInterfaceData, but from a 16522 body, and reads no echoed
    /// request. A change to one of the two handlers has to be mirrored in the other to keep both
    /// paths consistent.
    /// </summary>
    public void PushMainInterfaceData(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16522 responseMsgBody = (Push16522)serverMsg.msgBody;
            bool isCanCheckIn = false;
            bool isCanReward = false;
            ALDAREX.GameDataMgr.checkInGiftGivingData.todayConsume = responseMsgBody.todayConsume;
            ALDAREX.GameDataMgr.checkInGiftGivingData.signInDays = responseMsgBody.signInDays;
            ALDAREX.GameDataMgr.checkInGiftGivingData.curDay = responseMsgBody.curDay;
            
            ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList.Clear();
            for (int i = 0; i < responseMsgBody.signInList.Length; i++)
            {
                if (responseMsgBody.signInList[i].state == 1)
                {
                    isCanCheckIn = true;
                }
                AnalysisChickUnit(responseMsgBody.signInList[i].id, (CheckState)responseMsgBody.signInList[i].state, responseMsgBody.signInList[i].day);
            }
            for (int i = 0; i < responseMsgBody.rewardList.Length; i++)
            {
                if (responseMsgBody.rewardList[i].rewardState == 1)
                {
                    isCanReward = true;
                }

                if (ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic.ContainsKey(responseMsgBody.rewardList[i].id))
                {
                    ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic[responseMsgBody.rewardList[i].id] = (int)responseMsgBody.rewardList[i].rewardState;
                }
                else
                {
                    ALDAREX.GameDataMgr.checkInGiftGivingData.rewardDic.Add(responseMsgBody.rewardList[i].id, (int)responseMsgBody.rewardList[i].rewardState);
                }
            }
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_CanReceive, isCanCheckIn);
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_CanCheckIn, isCanReward);
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHECKINMAIN_UPDATE"));
        }
    }
    /// <summary>
    /// Sends a check-in for the given day of activityID. ResCheckIn handles the reply.
    /// </summary>
    public void ReqCheckIn(uint day, uint activityID)
    {
        Request16523 requestMsg = new Request16523();
        requestMsg.day = day;
        requestMsg.activityID = activityID;
        JsClient.instance.Request("16523", requestMsg);
    }
    /// <summary>
    /// On success it first re-requests 16521 with the activityID from the echoed request, so the
    /// day and reward states are refreshed by that later reply instead of being patched here. The
    /// reply carries one item. The rewards list is cleared first so that only this item is shown in
    /// the rewards face.
    /// </summary>
    public void ResCheckIn(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16523 responseMsgBody = (Response16523)serverMsg.msgBody;
            Request16523 msg = (Request16523)serverMsg.self;
            Instance.ReqMainInterfaceData(msg.activityID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit reward = new PropUnit();
            reward.id = responseMsgBody.itemID;
            reward.num = responseMsgBody.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(reward);
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHECKINMAIN_UPDATE"));
        }
    }
    /// <summary>
    /// Sends request 16525 for the given day and activityID. ResCanSupplement handles the reply in
    /// the same way as ResCheckIn.
    /// </summary>
    public void ReqCanSupplement(uint day, uint activityID)
    {
        Request16525 requestMsg = new Request16525();
        requestMsg.day = day;
        requestMsg.activityID = activityID;
        JsClient.instance.Request("16525", requestMsg);
    }
    public  void ResCanSupplement(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16525 responseMsgBody = (Response16525)serverMsg.msgBody;
            Request16525 msg = (Request16525)serverMsg.self;
            Instance.ReqMainInterfaceData(msg.activityID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            PropUnit reward = new PropUnit();
            reward.id = responseMsgBody.itemID;
            reward.num = responseMsgBody.itemNum;
            ALDAREX.GameDataMgr.propData.AddRewardsList(reward);
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHECKINMAIN_UPDATE"));
        }
    }
    /// <summary>
    /// Sends the prize id and activityID as request 16527. The reply goes to
    /// ResCumulativeLoginInfo, which Init binds to 16527.
    /// </summary>
    public void ReqReceiveAPrize(uint id, uint activityID)
    {
        Request16527 requestMsg = new Request16527();
        requestMsg.id = id;
        requestMsg.activityID = activityID;
        JsClient.instance.Request("16527", requestMsg);
    }
    /// <summary>
    /// This reply can carry several items, and each becomes its own PropUnit in the cleared rewards
    /// list. An empty itemList still opens the rewards face, with an empty list.
    /// </summary>
    public  void ResCumulativeLoginInfo(ServerMessage serverMsg)
    {
        if(serverMsg.code == 0)
        {
            Response16527 responseMsgBody = (Response16527)serverMsg.msgBody;
            Request16527 msg = (Request16527)serverMsg.self;
            Instance.ReqMainInterfaceData(msg.activityID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < responseMsgBody.itemList.Length; i++)
            {
                PropUnit reward = new PropUnit();
                reward.id = responseMsgBody.itemList[i].itemID;
                reward.num = responseMsgBody.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(reward);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_CHECKINMAIN_UPDATE"));
        }
    }
    /// <summary>
    /// Upserts one day entry into daysRewardList by a linear search on id. A match has its state
    /// and day overwritten and the method returns; otherwise a new CheckEveryDay is appended. For
    /// example, entries (id 5, day 1) and then (id 5, day 2) in one reply leave a single entry: id
    /// 5 with day 2.
    /// </summary>
    public void AnalysisChickUnit(uint id, CheckState checkState, uint day)
    {
        for (int i = 0; i < ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList.Count; i++)
        {
            if(ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList[i].id == id)
            {
                ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList[i].id = id;
                ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList[i].checkState = checkState;
                ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList[i].curDay = day;
                return;
            }
        }
        CheckEveryDay checkEveryDay = new CheckEveryDay();
        checkEveryDay.id = id;
        checkEveryDay.curDay = day;
        checkEveryDay.checkState = checkState;
        ALDAREX.GameDataMgr.checkInGiftGivingData.daysRewardList.Add(checkEveryDay);
    }
}
