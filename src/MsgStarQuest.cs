/*
 * Keeps the client's star quest activity state in step with the server. Init caches
 * ALDAREX.GameDataMgr.starQuestData in a field and registers handlers for the main info, push,
 * lottery and clearance codes. Each handler copies the same fields into that data, refreshes
 * remaining lottery counts on the current prize pool's StarQuest through Analys, replaces the rank
 * list and raises a ZEventCenter event. The lottery handler also fills the shared rewards list and
 * opens a reward face.
 */
using UnityEngine;
using CEvent;
using DRARIRO;

public class MsgStarQuest 
{
    /// <summary>
    /// Set once in Init from GameDataMgr.starQuestData. Every handler writes through this field, so
    /// Init must run before any response arrives.
    /// </summary>
    private StarQuestData data;

    protected static MsgStarQuest _instance;
    public static MsgStarQuest Instance
    {
        get
        {
            if (_instance == null)
                _instance = new MsgStarQuest();
            return _instance;
        }
    }

    //---------------------------------------------------------------------

    public void Init()
    {
        data = ALDAREX.GameDataMgr.starQuestData;

        JsClient.instance.AddEventListener("17091", ResStarQuestMainInfo);
        JsClient.instance.AddEventListener("17092", PushStarQuestMainInfo);
        JsClient.instance.AddEventListener("17093", ResStarQuestLottery);
        JsClient.instance.AddEventListener("17095", ResStarQuestClearance);
    }

    public void ReqStarQuestMainInfo(uint activityID)
    {
        Request17091 req = new Request17091();

        req.activityID = activityID;
        JsClient.instance.Request("17091", req);
    }

    /// <summary>
    /// On a zero code, overwrites the cached state with the response. A non-zero code changes
    /// nothing and raises no event.
    /// </summary>
    public void ResStarQuestMainInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17091 msg = (Response17091)serverMsg.msgBody;
            data.nowStarPoint = msg.prizePool;
            data.nowIntegral = msg.integral;
            data.isCanNext = msg.state;

            data.isFree = msg.freeTimes;
            data.rechargeNum = msg.rechargeNum;

            data.myRank = msg.myRank;

            if(msg.rewardList != null)
            {
                // The StarQuest is looked up by the new prizePool, so reward counts land on the
                // pool the server reports as current. The dictionary must hold an entry for that
                // index.
                StarQuest star = data.starQuestsDic[(int)msg.prizePool];
                           
                for (int i = 0; i < msg.rewardList.Length; i++)
                {
                    Analys(star, msg.rewardList[i].id, msg.rewardList[i].leftCount);
                }
            }

            if (msg.rankList != null)
            {
                // The rank list is rebuilt from scratch each time, and a null list becomes an
                // empty array, so rankInfo is never left null here.
                data.rankInfo = new StarQuestRankInfo[msg.rankList.Length];
                for (int i = 0; i < msg.rankList.Length; i++)
                {
                    data.rankInfo[i] = new StarQuestRankInfo();
                    data.rankInfo[i].roleID = msg.rankList[i].roleID;
                    data.rankInfo[i].rank = msg.rankList[i].rank;
                    data.rankInfo[i].name = msg.rankList[i].roleName;
                    data.rankInfo[i].prizePool = msg.rankList[i].prizePool;
                    data.rankInfo[i].integral = msg.rankList[i].integral;
                }
            }
            else
            {
                data.rankInfo = new StarQuestRankInfo[0];
            }
            ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_STARQUEST_MAIN"));
        }
    }

    /// <summary>
    /// Same layout as the main info response. The body is read only when hasMsgbody is set as well
    /// as the code being 0.
    /// </summary>
    public void PushStarQuestMainInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Push17092 msg = (Push17092)serverMsg.msgBody;
            data.nowStarPoint = msg.prizePool;
            data.nowIntegral = msg.integral;
            data.isCanNext = msg.state;

            data.isFree = msg.freeTimes;
            data.rechargeNum = msg.rechargeNum;

            data.myRank = msg.myRank;

            if (msg.rewardList != null)
            {
                StarQuest star = data.starQuestsDic[(int)msg.prizePool];
                            
                for (int i = 0; i < msg.rewardList.Length; i++)
                {
                    Analys(star, msg.rewardList[i].id, msg.rewardList[i].leftCount);
                }
            }

            if (msg.rankList != null)
            {
                data.rankInfo = new StarQuestRankInfo[msg.rankList.Length];
                for (int i = 0; i < msg.rankList.Length; i++)
                {
                    data.rankInfo[i] = new StarQuestRankInfo();
                    data.rankInfo[i].roleID = msg.rankList[i].roleID;
                    data.rankInfo[i].rank = msg.rankList[i].rank;
                    data.rankInfo[i].name = msg.rankList[i].roleName;
                    data.rankInfo[i].prizePool = msg.rankList[i].prizePool;
                    data.rankInfo[i].integral = msg.rankList[i].integral;
                }
            }
            else
            {
                data.rankInfo = new StarQuestRankInfo[0];
            }
            ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_STARQUEST_MAIN"));
        }
    }

    public void ReqStarQuestLottery(uint activityID,uint tenTimes)
    {
        Request17093 req = new Request17093();

        req.activityID = activityID;
        req.tenTimes = tenTimes;
        JsClient.instance.Request("17093", req);
    }

    public void ResStarQuestLottery(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17093 msg = (Response17093)serverMsg.msgBody;
            // The original request comes back in serverMsg.self, which is how the handler later
            // knows whether this was a ten-draw.
            Request17093 req = (Request17093)serverMsg.self;

            // The previous state and pool index are saved before being overwritten, because the
            // event choice at the end compares them with the new values.
            uint nowType = data.isCanNext;
            uint nowPoolIndex = data.nowStarPoint;

            data.nowStarPoint = msg.prizePool;
            data.nowIntegral = msg.integral;
            data.isCanNext = msg.state;

            data.isFree = msg.freeTimes;
            data.rechargeNum = msg.rechargeNum;

            data.myRank = msg.myRank;

            if (msg.rewardList != null)
            {
                StarQuest star = data.starQuestsDic[(int)msg.prizePool];

                for (int i = 0; i < msg.rewardList.Length; i++)
                {
                    Analys(star, msg.rewardList[i].id, msg.rewardList[i].leftCount);
                }
            }

            if (msg.rankList != null)
            {
                data.rankInfo = new StarQuestRankInfo[msg.rankList.Length];
                for (int i = 0; i < msg.rankList.Length; i++)
                {
                    data.rankInfo[i] = new StarQuestRankInfo();
                    data.rankInfo[i].roleID = msg.rankList[i].roleID;
                    data.rankInfo[i].rank = msg.rankList[i].rank;
                    data.rankInfo[i].name = msg.rankList[i].roleName;
                    data.rankInfo[i].prizePool = msg.rankList[i].prizePool;
                    data.rankInfo[i].integral = msg.rankList[i].integral;
                }
            }
            else
            {
                data.rankInfo = new StarQuestRankInfo[0];
            }

            if (msg.itemList != null)
            {
                // The shared rewards list is cleared before the drawn items are added, so it holds
                // only this draw.
                ALDAREX.GameDataMgr.propData.ClearRewardsList();

                for (int i = 0; i < msg.itemList.Length; i++)
                {
                    PropUnit unit = new PropUnit();
                    unit.id = msg.itemList[i].itemID;
                    unit.num = msg.itemList[i].itemNum;
                    // The effect index comes from the star treasure reward config looked up by the
                    // entry's id, not by its itemID.
                    JSCStarTreasureRewardCfg cfg = CfgMgr.Instance.GetStarTreasureRewardCfg((int)msg.itemList[i].id);
                    unit.EffectIndex = cfg.iconAvatar;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
                }
                // A tenTimes of 0 opens the plain rewards face; any other value opens the draw
                // face.
                if(req.tenTimes == 0)
                    ALDAREX.FaceCenter.OpenRewardsFace();
                else
                    ALDAREX.FaceCenter.OpenRewardsDrawFace();
            }

            // FORCEMAIN is raised when the state moves from 0 to 1 or the pool changes, and its
            // argument is true only for the state change. For example, state 0 to 1 gives true,
            // and pool 2 to 3 with the state unchanged gives false. With no change, plain
            // ACTIVITY_STARQUEST_MAIN is raised.
            if ((nowType == 0 && msg.state == 1) || nowPoolIndex != msg.prizePool)
            {
                ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_STARQUEST_FORCEMAIN", nowType == 0 && msg.state == 1));
            }
            else
            {
                ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_STARQUEST_MAIN"));
            }
        }
    }

    public void ReqStarQuestClearance(uint activityID)
    {
        Request17095 req = new Request17095();

        req.activityID = activityID;
        JsClient.instance.Request("17095", req);
    }

    public void ResStarQuestClearance(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response17095 msg = (Response17095)serverMsg.msgBody;
            data.nowStarPoint = msg.prizePool;
            data.nowIntegral = msg.integral;
            data.isCanNext = msg.state;

            data.isFree = msg.freeTimes;
            data.rechargeNum = msg.rechargeNum;

            data.myRank = msg.myRank;

            if (msg.rewardList != null)
            {
                StarQuest star = data.starQuestsDic[(int)msg.prizePool];

                for (int i = 0; i < msg.rewardList.Length; i++)
                {
                    Analys(star, msg.rewardList[i].id, msg.rewardList[i].leftCount);
                }
            }

            if (msg.rankList != null)
            {
                data.rankInfo = new StarQuestRankInfo[msg.rankList.Length];
                for (int i = 0; i < msg.rankList.Length; i++)
                {
                    data.rankInfo[i] = new StarQuestRankInfo();
                    data.rankInfo[i].roleID = msg.rankList[i].roleID;
                    data.rankInfo[i].rank = msg.rankList[i].rank;
                    data.rankInfo[i].name = msg.rankList[i].roleName;
                    data.rankInfo[i].prizePool = msg.rankList[i].prizePool;
                    data.rankInfo[i].integral = msg.rankList[i].integral;
                }
            }
            else
            {
                data.rankInfo = new StarQuestRankInfo[0];
            }

            // After clearance, FORCEMAIN is raised with false whatever changed.
            ZEventCenter.DispatchEvent(new ZEvent("ACTIVITY_STARQUEST_FORCEMAIN", false));
        }
    }

    /// <summary>
    /// Sets remainLotteryNum on every prop whose cfgID equals id. The scan does not stop at the
    /// first match, so duplicates all get the count, and an id with no match changes nothing.
    /// </summary>
    void Analys(StarQuest star, uint id, int leftCount)
    {
        for (int i = 0; i < star.starQuestProps.Count; i++)
        {
            if (star.starQuestProps[i].cfgID == id)
            {
                star.starQuestProps[i].remainLotteryNum = leftCount;
            }
        }
    }
}
