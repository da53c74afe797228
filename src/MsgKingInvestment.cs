/*
 * Tracks the King Investment activity through three messages: 14501 claims the daily rebate, 14503
 * fetches status, and 14502 carries the same status as a push. Status handlers copy day, getDay,
 * stage and two 0/1 flags into kingInvestmentData, call DataUpdate, and set the notification
 * badge; the claim handler builds the reward from rebate data already held locally.
 */
using UnityEngine;
using CEvent;

public class MsgKingInvestment {
    protected static MsgKingInvestment _instance;
    public static MsgKingInvestment Instance {
        get {
            if (_instance == null) {
                _instance = new MsgKingInvestment();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("14501", ResKingInvestmentReward);
        JsClient.instance.AddEventListener("14502", PushKingInvestmentInfo);
        JsClient.instance.AddEventListener("14503", ResKingInvestmentInfo);
    }

    public void ReqKingInvestmentReward()
    {
        Request14501 req = new Request14501();
        req.activityID = ALDAREX.GameDataMgr.kingInvestmentData.activityID;
        JsClient.instance.Request("14501", req);
    }

    public void ResKingInvestmentReward(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            PropUnit unit = new PropUnit();
            // The reply body is not read; the claimed reward is the rebateList entry at
            // curDayIndex, so that index must already point at the day being claimed when the
            // reply arrives.
            unit.id = (uint)ALDAREX.GameDataMgr.kingInvestmentData.rebateList[ALDAREX.GameDataMgr.kingInvestmentData.curDayIndex].id;
            unit.num = (uint)ALDAREX.GameDataMgr.kingInvestmentData.rebateList[ALDAREX.GameDataMgr.kingInvestmentData.curDayIndex].num;
            ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            ALDAREX.FaceCenter.OpenRewardsFace();

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KINGINVESTMENT_REWARD"));
            ALDAREX.GameDataMgr.quickSweepData.UpdateQSFace();
        }
    }

    public void PushKingInvestmentInfo(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Push14502 response = serverMsg.msgBody as Push14502;
            ALDAREX.GameDataMgr.kingInvestmentData.day = response.data.day;
            ALDAREX.GameDataMgr.kingInvestmentData.getDay = response.data.getDay;
            // Flags arrive as integers and only 1 counts as true; any other value, such as 2,
            // becomes false.
            ALDAREX.GameDataMgr.kingInvestmentData.reward = response.data.reward == 1;
            ALDAREX.GameDataMgr.kingInvestmentData.inDay = response.data.inDay == 1;
            ALDAREX.GameDataMgr.kingInvestmentData.stage = response.data.stage;
            // DataUpdate is called after all five fields are set, so it sees the complete new
            // state.
            ALDAREX.GameDataMgr.kingInvestmentData.DataUpdate();

            // The badge is on only when the day's reward is unclaimed and inDay is set: reward 0
            // with inDay 1 shows it, reward 1 or inDay 0 hides it.
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_KingInvestment, response.data.reward == 0 && response.data.inDay == 1);

            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KINGINVESTMENT_PUSH"));
        }
    }

    public void ReqKingInvestmentInfo()
    {
        Request14503 req = new Request14503();
        req.activityID = ALDAREX.GameDataMgr.kingInvestmentData.activityID;
        JsClient.instance.Request("14503", req);
    }

    public void ResKingInvestmentInfo(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response14503 response = serverMsg.msgBody as Response14503;
            // Mirrors the push handler field for field, reading values from the response root
            // instead of a nested data object.
            ALDAREX.GameDataMgr.kingInvestmentData.day = response.day;
            ALDAREX.GameDataMgr.kingInvestmentData.getDay = response.getDay;
            ALDAREX.GameDataMgr.kingInvestmentData.reward = response.reward == 1;
            ALDAREX.GameDataMgr.kingInvestmentData.inDay = response.inDay == 1;
            ALDAREX.GameDataMgr.kingInvestmentData.stage = response.stage;
            ALDAREX.GameDataMgr.kingInvestmentData.DataUpdate();

            ALDAREX.NotifyMgr.Notify(NotifyType.NT_KingInvestment, response.reward == 0 && response.inDay == 1);
            CEvent.ZEventCenter.DispatchEvent(new ZEvent("EV_KINGINVESTMENT_INFO"));
        }
    }
}
