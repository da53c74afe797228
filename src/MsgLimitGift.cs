/*
 * Keeps a client-side table of limited-time gift states in step with the server. Init registers
 * handlers for the "12917" reply and the "12918" push, and ReqLimitGiftState sends a "12917"
 * request for one activity. Both handlers write each listed gift's state into
 * limitTimePreData.StateDic, keyed by its rank. The push handler also queues rewards and opens the
 * rewards view.
 */
using UnityEngine;

public class MsgLimitGift
{
    protected static MsgLimitGift _instance;
    /// <summary>
    /// Creates the single instance on first access; Init still has to be called on it before any
    /// reply reaches the handlers.
    /// </summary>
    public static MsgLimitGift Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgLimitGift();

            }
            return _instance;
        }

    }
    public void Init()
    {
        JsClient.instance.AddEventListener("12917", this.ResLimitGiftState);
        JsClient.instance.AddEventListener("12918", this.PustLimitGiftState);
    }
    public void ReqLimitGiftState(uint activityID)
    {
        Request12917 chest = new Request12917();
        chest.activityID = activityID;
        JsClient.instance.Request("12917", chest);
    }
    public void ResLimitGiftState(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var res = (Response12917)serverMsg.msgBody;
            for(int i=0;i<res.giftList.Length;i++)
            {
                // Checking the key first keeps Add from throwing on a rank already stored; if a
                // rank appears twice in one list, the later entry's state wins.
                if (ALDAREX.GameDataMgr.limitTimePreData.StateDic.ContainsKey((int)res.giftList[i].rank))
                {
                    ALDAREX.GameDataMgr.limitTimePreData.StateDic[(int)res.giftList[i].rank] = (LimitState)((int)res.giftList[i].state);
                   
                }
                else
                {
                    ALDAREX.GameDataMgr.limitTimePreData.StateDic.Add((int)res.giftList[i].rank, (LimitState)((int)res.giftList[i].state));
                }
            }
        }
        // Runs outside the success check, so listeners refresh even when the reply failed or had
        // no body.
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HUODONGGUANLI_UPDATA"));
    }
    public void PustLimitGiftState(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            var res = (Push12918)serverMsg.msgBody;
            for (int i=0;i<res.data.giftList.Length;i++)
            {
                if (ALDAREX.GameDataMgr.limitTimePreData.StateDic.ContainsKey((int)res.data.giftList[i].rank))
                {
                    ALDAREX.GameDataMgr.limitTimePreData.StateDic[(int)res.data.giftList[i].rank] = (LimitState)((int)res.data.giftList[i].state);

                }
                else
                {
                    ALDAREX.GameDataMgr.limitTimePreData.StateDic.Add((int)res.data.giftList[i].rank, (LimitState)((int)res.data.giftList[i].state));
                }
            }
            // The rewards come from limitTimePreData.propList, not from the push body, and every
            // entry in that list is queued on each push.
            for (int i = 0; i < ALDAREX.GameDataMgr.limitTimePreData.propList.Count; i++)
            {
                ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.limitTimePreData.propList[i]);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
            // Unlike the reply handler, this update event fires only for a successful push that
            // has a body.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_HUODONGGUANLI_UPDATA"));
        }
        
    }
}
