/*
 * Keeps activity data in sync with two server pushes. For 12602, each activity in a list is
 * upserted into activityData by AnalysisActivity. Its configured type, looked up in CfgMgr, then
 * decides which feature data object gets its end time, or which red dot is refreshed. For 12604,
 * one activity is removed. Both handlers finish by raising ZEventCenter events for the UI.
 */
using CEvent;

public class MsgTaskManagement
{
    protected static MsgTaskManagement _instance;
    public static MsgTaskManagement Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgTaskManagement();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("12602", suoYouHuoDong);
        JsClient.instance.AddEventListener("12604", shanChuHuoDong);
    }

    /// <summary>
    /// Handles a success-coded 12602 push; a null body or activity list is skipped without a log.
    /// </summary>
    public void suoYouHuoDong(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push12602 msg = (Push12602)serverMsg.msgBody;
            if (msg != null && msg.activityList != null)
            {
                for (int i = 0; i < msg.activityList.Length; i++)
                {
                    Push12602.ActivityInfo info = msg.activityList[i];
                    // The config is fetched before the upsert. An id missing from the config is
                    // still stored as an ActivityUnit; it only logs an error and skips the
                    // per-type step.
                    JSCActivityCfg cfg = CfgMgr.Instance.GetActivityCfg((int)info.activityID);

                    AnalysisActivity(info.activityID, info.activityStartTime, info.activityRealEndTime, info.activityEndTime, info.activityShowFlag,info.newTip);
                    if (cfg != null)
                    {
                        switch ((ActitityType)(cfg.type))
                        {
                            case ActitityType.XSTL:
                                // For XSTL, the strength-and-energy red dot is recomputed with the
                                // activity id cast to TimeLimitActivityID.
                                ALDAREX.NotifyMgr.Notify(NotifyType.NT_ReceiveStrenthgAndEnergy, ALDAREX.GameDataMgr.activityData.CanReceiveStrengthAndEnergy((TimeLimitActivityID)(int)info.activityID));
                                break;
                            case ActitityType.CJLB:
                                // Most types just copy the end time into their feature data. Some
                                // targets take it cast to int, others take the uint value as is.
                                ALDAREX.GameDataMgr.activityData.superGiftData.endTime = (int)info.activityEndTime;
                                break;
                            case ActitityType.LuckyDraw:
                                ALDAREX.GameDataMgr.luckyDrawData.endtime = (int)info.activityEndTime;
                                break;
                            case ActitityType.OpenEgg:
                                // Info is requested only when the id changes. Two pushes of the
                                // same egg activity send one ReqOpenEggInfo, but both refresh
                                // EndTime.
                                if (ALDAREX.GameDataMgr.openEggData.CurActiveId != info.activityID)
                                {
                                    ALDAREX.GameDataMgr.openEggData.CurActiveId = info.activityID;
                                    MsgOpenEgg.Instance.ReqOpenEggInfo(info.activityID);
                                }
                                ALDAREX.GameDataMgr.openEggData.EndTime = (int)info.activityEndTime;
                                break;
                            case ActitityType.RaidersTurntable:
                                ALDAREX.GameDataMgr.raidersTurntableData.endtime = (int)info.activityEndTime;
                                break;
                            case ActitityType.SoulBox:
                                ALDAREX.GameDataMgr.cardData.endTime = (int)info.activityEndTime;
                                break;
                            case ActitityType.LimitTimePre:
                                ALDAREX.GameDataMgr.limitTimePreData.endTime = (int)info.activityEndTime;
                                break;
                            case ActitityType.IntegralCircleDraw:
                                ALDAREX.GameDataMgr.integralCircleDrawData.endtime = (int)info.activityEndTime;
                                break;
                            case ActitityType.National:
                                ALDAREX.GameDataMgr.nationalData.activityEndTime = info.activityEndTime;
                                break;
                            case ActitityType.MergeServerActivity:
                                ALDAREX.GameDataMgr.grabInServerBackData.activityEndTime = info.activityEndTime;
                                break;
                            case ActitityType.LevelSperical:
                                ALDAREX.GameDataMgr.levelSpecialData.endTime = (int)info.activityEndTime;
                                break;
                            case ActitityType.DigTreasure:
                                ALDAREX.GameDataMgr.digTreasureData.activityEndTime = info.activityEndTime;
                                break;
                            case ActitityType.NewServerRank:
                                ALDAREX.GameDataMgr.newServerRankData.activityEndTime = info.activityEndTime;
                                break;
                            case ActitityType.ChargeMall:
                                ALDAREX.GameDataMgr.chargeMallData.activityEndTime = info.activityEndTime;
                                break;
                        }
                    }
                    else
                    {
                        EDebug.LogError("客户端活动模板表找不到活动id：" + info.activityID);
                    }
                }
                // Runs once after the whole list, not per activity.
                ALDAREX.GameDataMgr.activityData.IsOpenJiaNianHuaActity(2, true);
                // The add event carries the full activity array, and the update event passes true,
                // unlike the removal path.
                ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONG_ADD", msg.activityList));
                ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA", true));
            }
        }
    }

    /// <summary>
    /// Upserts an ActivityUnit by id. Both paths set the same five fields, with newTip stored as
    /// the int isNewTips, so an existing unit is overwritten in place.
    /// </summary>
    private void AnalysisActivity(uint activityID, uint activityStartTime, uint activityRealEndTime, uint activityEndTime, uint activityShowFlag,uint newTip)
    {
        ActivityUnit info = null;
        if (ALDAREX.GameDataMgr.activityData.isHaveActivityInDic((int)activityID))
        {
            info = ALDAREX.GameDataMgr.activityData.GetActivityUnitInDic((int)activityID);
            info.activityStartTime = activityStartTime;
            info.activityRealEndTime = activityRealEndTime;
            info.activityEndTime = activityEndTime;
            info.activityShowFlag = activityShowFlag;
            info.isNewTips = (int)newTip;
        }
        else
        {
            ActivityUnit activityInfo = new ActivityUnit((int)activityID);
            activityInfo.activityStartTime = activityStartTime;
            activityInfo.activityRealEndTime = activityRealEndTime;
            activityInfo.activityEndTime = activityEndTime;
            activityInfo.activityShowFlag = activityShowFlag;
            activityInfo.isNewTips = (int)newTip;

            ALDAREX.GameDataMgr.activityData.AddActivityUnit(activityInfo);
        }
    }

    public void shanChuHuoDong(ServerMessage serverMsg)
    {
        // Requires both a success code and a body before the body is cast.
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Push12604 msg = (Push12604)serverMsg.msgBody;
            // The unit is deleted first, so the strength-and-energy check below is computed on the
            // updated activity data.
            ALDAREX.GameDataMgr.activityData.DeleteActivityUnit((int)msg.activityID);
            switch ((TimeLimitActivityID)(int)msg.activityID)
            {
                // Only time-limit ids 15 to 18 refresh that red dot; removing any other activity
                // leaves it unchanged.
                case TimeLimitActivityID.ACTIVE_ID_15:
                case TimeLimitActivityID.ACTIVE_ID_16:
                case TimeLimitActivityID.ACTIVE_ID_17:
                case TimeLimitActivityID.ACTIVE_ID_18:
                    ALDAREX.NotifyMgr.Notify(NotifyType.NT_ReceiveStrenthgAndEnergy, ALDAREX.GameDataMgr.activityData.CanReceiveStrengthAndEnergy((TimeLimitActivityID)(int)msg.activityID));
                    break;
            }
            // Listeners get the removed id, then a general update raised without the true flag
            // used by 12602, then a holiday-activity update.
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONG_REMOVE", msg.activityID));
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_HOLIDAYACTIVITY_UPDATE"));
        }
    }
}
