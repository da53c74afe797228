/*
 * Keeps the gift states in levelSpecialData in step with the server. Init binds the 16451 reply
 * and the 16452 push, and ReqLevelSpecialState asks for the states of one activity id. Both
 * handlers upsert each gift's state into StateDic keyed by rank, then call UpdataRank and raise
 * EV_HUODONGGUANLI_UPDATA. The push handler also adds each entry of propList to propData and opens
 * the rewards window.
 */
using CEvent;
using UnityEngine;
public class MsgLevelSpecial
{
    protected static MsgLevelSpecial _instance = null;
    public static MsgLevelSpecial Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgLevelSpecial();
            }
            return _instance;
        }
    }

    public void Init()
    {
        //特种兵获取状态
        JsClient.instance.AddEventListener("16451", ResLevelSpecialState);
        JsClient.instance.AddEventListener("16452", PustLevelSpecialState);
    }
    //请求 特种兵状态
    public void ReqLevelSpecialState(uint activityID)
    {
        Request16451 req = new Request16451();
        req.activityID = activityID;

        JsClient.instance.Request("16451", req);
    }
    //返回 特种兵状态
    public void ResLevelSpecialState(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16451 msg = (Response16451)serverMsg.msgBody;
            // Upserts by rank: an existing key is overwritten and a new rank is added, so
            // duplicate ranks in one reply keep the last state.
            for (int i = 0; i < msg.giftList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.levelSpecialData.StateDic.ContainsKey((int)msg.giftList[i].rank))
                {
                    ALDAREX.GameDataMgr.levelSpecialData.StateDic[(int)msg.giftList[i].rank] = (SpecialState)(int)msg.giftList[i].state;
                }
                else
                {
                    ALDAREX.GameDataMgr.levelSpecialData.StateDic.Add((int)msg.giftList[i].rank, (SpecialState)(int)msg.giftList[i].state);
                }
            }

            // Called after every rank is stored, so it sees the complete state map.
            ALDAREX.GameDataMgr.levelSpecialData.UpdataRank();
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
        }
    }
    //推送 特种兵状态
    public void PustLevelSpecialState(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Push16452 msg = (Push16452)serverMsg.msgBody;
            for (int i = 0; i < msg.data.giftList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.levelSpecialData.StateDic.ContainsKey((int)msg.data.giftList[i].rank))
                {
                    ALDAREX.GameDataMgr.levelSpecialData.StateDic[(int)msg.data.giftList[i].rank] = (SpecialState)(int)msg.data.giftList[i].state;
                }
                else
                {
                    ALDAREX.GameDataMgr.levelSpecialData.StateDic.Add((int)msg.data.giftList[i].rank, (SpecialState)(int)msg.data.giftList[i].state);
                }
            }

            //获得物品
            for (int i = 0; i < ALDAREX.GameDataMgr.levelSpecialData.propList.Count; i++)
            {
                ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.levelSpecialData.propList[i]);
            }

            ALDAREX.FaceCenter.OpenRewardsFace();

            ALDAREX.GameDataMgr.levelSpecialData.UpdataRank();
            ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
        }
    }
}
