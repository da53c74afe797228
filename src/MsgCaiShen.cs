/*
 * Relays a worship request for an activity id and reports whether the server returned code 0, as
 * the EV_BCS_13301 event payload. After Init registers both listeners, the 13302 push upserts that
 * activity's record in caiShenData.worshipDataDic, keyed by activity id, and then raises
 * EV_BCS_13302.
 */
using UnityEngine;
using CEvent;

/// <summary>
/// 财神殿
/// </summary>
public class MsgCaiShen
{
    //-单例-------
    protected static MsgCaiShen _instance;

    public static MsgCaiShen Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgCaiShen();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("13301", Res13301);
        JsClient.instance.AddEventListener("13302", Push13302);
    }

    //膜拜
    public void Req13301(uint activityId)
    {
        Request13301 msg = new Request13301();
        msg.activityID = activityId;
        JsClient.instance.Request("13301", msg);
    }
    public void Res13301(ServerMessage serverMsg)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_BCS_13301", serverMsg.code == 0));
    }

    public void Push13302(ServerMessage serverMsg)
    {
        // A push with a failed code or no body returns without raising EV_BCS_13302.
        if (serverMsg.code != 0 || !serverMsg.hasMsgbody)
        {
            return;
        }

        Push13302 msg = (Push13302)serverMsg.msgBody;

        if (msg != null)
        {
            if (ALDAREX.GameDataMgr.caiShenData.worshipDataDic.ContainsKey(msg.activityID))
            {
                ALDAREX.GameDataMgr.caiShenData.worshipDataDic[msg.activityID].times = msg.times;
                ALDAREX.GameDataMgr.caiShenData.worshipDataDic[msg.activityID].mNumGold = msg.totalGold - ALDAREX.GameDataMgr.caiShenData.worshipDataDic[msg.activityID].mNumGold;
                ALDAREX.GameDataMgr.caiShenData.worshipDataDic[msg.activityID].totalGold = msg.totalGold;
            }
            else
            {
                // The first push for an activity sets mNumGold to the full totalGold.
                WorshipData worshipData = new WorshipData();
                worshipData.activityId = msg.activityID;
                worshipData.mNumGold = msg.totalGold;
                worshipData.times = msg.times;
                worshipData.totalGold = msg.totalGold;
                ALDAREX.GameDataMgr.caiShenData.worshipDataDic.Add(msg.activityID, worshipData);
            }
        }

        ZEventCenter.DispatchEvent(new ZEvent("EV_BCS_13302"));
    }
}
