/*
 * Keeps activity unit states in GameDataMgr.giveAwaySSSData in step with the server. Init caches
 * that store in the data field and registers both reply handlers, so it must run before any reply
 * arrives. Both replies write totalRecharge and each returned item's state into GiveAwayUnitDic,
 * keyed by goldNum. An exchange reply also rebuilds the shared rewards list and opens the rewards
 * face. Both replies end with the same ACTIVITY_GIVEAWAY_MAIN event.
 */
using CEvent;

public class MsgGiveAwaySSS
{
    protected static MsgGiveAwaySSS _instance;
    /// <summary>
    /// Assigned in Init and null before it, so both reply handlers depend on Init having run.
    /// </summary>
    public GiveAwaySSSData data;
    public static MsgGiveAwaySSS Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGiveAwaySSS();
            }
            return _instance;
        }
    }
    public void Init()
    {
        data = ALDAREX.GameDataMgr.giveAwaySSSData;
        JsClient.instance.AddEventListener("17011", ResGiveAwaySSS);
        JsClient.instance.AddEventListener("17013", ResExchange);
    }
    public void ReqGiveAwaySSS(uint activity)
    {
        Request17011 request = new Request17011();
        request.activityID = activity;
        JsClient.instance.Request("17011", request);
    }
    public void ResGiveAwaySSS(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            var msgBody = (Response17011)serMessage.msgBody;
            data.totalRecharge = msgBody.totalRecharge;
            if (msgBody.exchangeItems != null)
            {
                for (int i = 0; i < msgBody.exchangeItems.Length; i++)
                {
                    // Only goldNum keys already in the dictionary are updated. Unknown keys are
                    // logged and skipped, so a reply never adds entries.
                    if (data.GiveAwayUnitDic.ContainsKey((int)msgBody.exchangeItems[i].goldNum))
                    {
                        data.GiveAwayUnitDic[(int)msgBody.exchangeItems[i].goldNum].state = (int)msgBody.exchangeItems[i].state;
                    }
                    else
                    {
                        EDebug.Log(EString.EFormat("{0}", "发生数据不一致情况，初始化表数据异常，或前后端表不一致，详细检查", msgBody.exchangeItems[i].goldNum));
                    }
                }
            }

            // Raised on success even when exchangeItems was null.
            ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_GIVEAWAY_MAIN"));
        }
    }

    public void ReqExchange(uint activityID, uint goldNum)
    {
        Request17013 request = new Request17013();
        request.activityID = activityID;
        request.goldNum = goldNum;
        JsClient.instance.Request("17013", request);
    }

    public void ResExchange(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            var msgBody = (Response17013)serMessage.msgBody;
            data.totalRecharge = msgBody.totalRecharge;
            // Cleared before refilling, so when OpenRewardsFace runs the list holds only this
            // exchange's items.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            if (msgBody.exchangeItems != null)
            {
                for (int i = 0; i < msgBody.exchangeItems.Length; i++)
                {
                    // Same key-matching update as in ResGiveAwaySSS.
                    if (data.GiveAwayUnitDic.ContainsKey((int)msgBody.exchangeItems[i].goldNum))
                    {
                        data.GiveAwayUnitDic[(int)msgBody.exchangeItems[i].goldNum].state = (int)msgBody.exchangeItems[i].state;
                    }
                    else
                    {
                        EDebug.Log(EString.EFormat("{0}", "发生数据不一致情况，初始化表数据异常，或前后端表不一致，详细检查", msgBody.exchangeItems[i].goldNum));
                    }
                }
            }
            // items may be null, like exchangeItems.
            for (int i = 0; msgBody.items != null && i < msgBody.items.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = msgBody.items[i].itemID;
                unit.num = msgBody.items[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            
            // Opens the rewards view even when items was null and the list is empty.
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_GIVEAWAY_MAIN"));
        }
    }
}
