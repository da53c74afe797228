/*
 * Requests, receives and applies level-gift state and countdown data, storing the results in
 * limitLvBuyingData. The "16001" request and reply carry the gift list. The "16002" push grants
 * rewards for a bought gift and reloads the list. The "16003" pair carries countdown time. Two
 * flags allow only one state request and one countdown request in flight at a time. A minimum
 * server-time gap further limits countdown requests. Failed pushes and other error codes, except
 * 1018, lead to a reset followed by a fresh state request.
 */
using ZMG;
using UnityEngine;
using CEvent;

public class MsgLimitLvGift
{
    protected static MsgLimitLvGift _instance;
    public static MsgLimitLvGift Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgLimitLvGift();

            }
            return _instance;
        }

    }
    public void Init()
    {
        JsClient.instance.AddEventListener("16001", this.ResLimitLvGiftState);
        JsClient.instance.AddEventListener("16002", this.PustLimitLvGiftState);
        JsClient.instance.AddEventListener("16003", this.ResDownTime);
    }

    /// <summary>
    /// Cleared when a "16001" request is sent and set again only when ResLimitLvGiftState runs, so
    /// further state requests are dropped until that reply arrives.
    /// </summary>
    bool    isResStateOK    = true;
    /// <summary>
    /// Minimum difference in TimeMgr.serverTime between two countdown requests.
    /// </summary>
    double  limitReqTime    = 5.07;
    bool    isResTimeOK     = true;

    public void ReqLimitLvGiftState( uint activityID)
    {
        // An activity ID of 0 sends nothing and leaves isResStateOK untouched.
        if (activityID == 0)
        {
            return;
        }
        if (isResStateOK)
        {
            isResStateOK = false;
            Request16001 chest = new Request16001();
            chest.activityID = activityID;
            JsClient.instance.Request("16001", chest);
        }
    }

    public void ResLimitLvGiftState(ServerMessage serverMsg)
    {
        
        // Reset before any checks so the next state request is allowed whatever this reply
        // contains.
        isResStateOK = true;
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                var res = (Response16001)serverMsg.msgBody;
            
                ALDAREX.GameDataMgr.limitLvBuyingData.RefData((int)res.opening, res.levelGiftList);
                // A reply with code 0 but no body counts as a failure in the else branch below.
                CEvent.ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATESTATUE_SUCCESS"));
            }
            else
            {
                ALDAREX.GameDataMgr.limitLvBuyingData.State = LvGift.Error;
                CEvent.ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATESTATUE_FAIL"));
            }

        }
        else if (serverMsg.code != 1018)
        {
            ALDAREX.GameDataMgr.limitLvBuyingData.State = LvGift.Error;
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATESTATUE_FAIL"));
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HUODONGGUANLI_UPDATA"));
    }
    public void PustLimitLvGiftState(ServerMessage serverMsg)
    {
        int hasBuyGiftID = -1;
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                var res = (Push16002)serverMsg.msgBody;
                hasBuyGiftID = (int)res.hasBuyGiftID;
                //给奖励
                var lists = ALDAREX.GameDataMgr.limitLvBuyingData.RewardPropById((int)res.hasBuyGiftID);
                for (int i = 0; i < lists.Count; i++)
                {
                    ALDAREX.GameDataMgr.propData.AddRewardsList(lists[i]);
                }
                ALDAREX.FaceCenter.OpenRewardsFace();
                // Reset runs first, and RefData below then reloads the gift list from this push's
                // contents.
                ALDAREX.GameDataMgr.limitLvBuyingData.Reset();
                ALDAREX.GameDataMgr.activityData.ChangeNewTipsState(ActitityType.LimitLvBuying);
                try
                {
                    // RefData takes Response16001 entries, so each push entry is copied field by
                    // field. Any exception during the copy is only logged, which leaves the data
                    // in its reset state.
                    Response16001.LevelGiftList[] lvs = new Response16001.LevelGiftList[res.levelGiftList.Length];
                    for (int i = 0; i < res.levelGiftList.Length; i++)
                    {
                        lvs[i] = new Response16001.LevelGiftList();
                        lvs[i].id = res.levelGiftList[i].id;
                        lvs[i].state = res.levelGiftList[i].state;
                        lvs[i].startTime = res.levelGiftList[i].startTime;
                        lvs[i].stopTime = res.levelGiftList[i].stopTime;
                    }
                    ALDAREX.GameDataMgr.limitLvBuyingData.RefData((int)res.opening, lvs);
                }
                catch (System.Exception e)
                {
                    EDebug.LogError("Response16001 与 Push16002 消息格式已不相同");
                }
            }
            else
            {
                // A push with no body resets the data and asks for fresh state, subject to the
                // isResStateOK gate.
                ALDAREX.GameDataMgr.limitLvBuyingData.Reset();
                ReqLimitLvGiftState(ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
            }

        }
        else
        {
            ALDAREX.GameDataMgr.limitLvBuyingData.Reset();
            ReqLimitLvGiftState(ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
        }
        //上面通知UI 发生变化  下面通知活动按钮刷新状态

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HUODONGGUANLI_UPDATA"));
    }
    public void ReqDownTime(int id, uint activityID)
    {
        // Example: with lastReqTime 100 and serverTime 104, the gap of 4 is below 5.07 and nothing
        // is sent. At 105.1 the gap of 5.1 passes, and the request goes out if no other is
        // pending.
        if (isResTimeOK && TimeMgr.serverTime-ALDAREX.GameDataMgr.limitLvBuyingData.lastReqTime >= limitReqTime)
        {
            isResTimeOK = false;
            // The time is stamped when the request is sent, not when the reply arrives.
            ALDAREX.GameDataMgr.limitLvBuyingData.lastReqTime = TimeMgr.serverTime;
            Request16003 chest = new Request16003();
            chest.id = (uint)id;
            chest.activityID = activityID;
            JsClient.instance.Request("16003", chest);
        }
    }
    public void ResDownTime(ServerMessage serverMsg)
    {
        // Cleared before the checks so a later countdown request can go out even if this reply
        // fails.
        isResTimeOK = true;

        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                var res = (Response16003)serverMsg.msgBody;
                ALDAREX.GameDataMgr.limitLvBuyingData.UpdateDownTime((LvGift)((int)res.state),res.leftTime,res.serverTime);
             }
            else
            {
                // A successful reply with no body changes nothing.
                return;
            }

        }
        else if (serverMsg.code != 1018)
        {
            // As in ResLimitLvGiftState, code 1018 is ignored here; other errors reset the data
            // and request the gift state again.
            ALDAREX.GameDataMgr.limitLvBuyingData.Reset();
            ReqLimitLvGiftState(ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
        }
    }
}
