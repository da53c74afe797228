/*
 * Tracks one activity state and its reward push. ReqGoldX5State lets only one 16051 request be
 * outstanding at a time by using isResStateOK, which the reply handler resets. The reply stores
 * the state through goldX5Data.RefData or marks it as LvGift.Error. The 16052 push grants
 * goldX5Data.propList as rewards when its state is 1, and otherwise shows a float text. Both
 * handlers end by raising EV_HUODONGGUANLI_UPDATA.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class MsgGoldX5
{
    protected static MsgGoldX5 _instance;
    /// <summary>
    /// Is false while a 16051 request is waiting for its reply. Calls made in that time are
    /// dropped, not queued. Only ResGoldX5State sets it back to true.
    /// </summary>
    private bool isResStateOK = true;
    public static MsgGoldX5 Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGoldX5();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("16051", ResGoldX5State);
        JsClient.instance.AddEventListener("16052", PustGoldX5State);
    }

    public void ReqGoldX5State(uint activityID)
    {
        if (isResStateOK)
        {
            isResStateOK=false;
            Request16051 req = new Request16051();
            req.activityID = activityID;
            JsClient.instance.Request("16051", req);
        }
    }

    public void ResGoldX5State(ServerMessage serverMsg)
    {
		// Reset before any other check, so a failure reply or a null message also reopens the
		// gate.
		isResStateOK=true;
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response16051 res = (Response16051)serverMsg.msgBody;
                ALDAREX.GameDataMgr.goldX5Data.RefData((int)res.state);
                ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATEGOLDX5STATUE_SUCCESS"));
            }
            else
            {
                ALDAREX.GameDataMgr.goldX5Data.State= LvGift.Error;
                ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATEGOLDX5STATUE_FAIL", "16051"));
            }
        }
        else if (serverMsg.code != 1018)
        {
            ALDAREX.GameDataMgr.goldX5Data.State = LvGift.Error;
            ZEventCenter.DispatchEvent(new ZEvent("REQ_UPDATEGOLDX5STATUE_FAIL", "16051"));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
    }

    public void PustGoldX5State(ServerMessage serverMsg)
    {
        // Raised before the message is checked, so it fires on failure as well.
        ZEventCenter.DispatchEvent(new ZEvent("PUSHGOLDX5BUYOK"));
		if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Push16052 res = (Push16052)serverMsg.msgBody;
                if (res.state == 1)
                {
                    for (int i = 0; i < ALDAREX.GameDataMgr.goldX5Data.propList.Count; i++)
                    {
                        ALDAREX.GameDataMgr.propData.AddRewardsList(ALDAREX.GameDataMgr.goldX5Data.propList[i]);
                    }
                    ALDAREX.FaceCenter.OpenRewardsFace();
                }
                else
                {
                    FLOAT_TEXT_ID data = FLOAT_TEXT_ID.ID_FLOAT_REWARD;
                    ZMG.FloatTextMgr.FloatText(data, 0, JSUtil.FormatUIString(200039));
                }
                // Runs for both outcomes after the rewards are granted or the text is shown, so
                // the stored state follows the pushed state.
                ALDAREX.GameDataMgr.goldX5Data.RefData((int)res.state);
            }
            else
            {
                FLOAT_TEXT_ID data = FLOAT_TEXT_ID.ID_FLOAT_REWARD;
                ZMG.FloatTextMgr.FloatText(data, 0, JSUtil.FormatUIString(200039));
            }
        }
        else
        {
            FLOAT_TEXT_ID data = FLOAT_TEXT_ID.ID_FLOAT_REWARD;
            ZMG.FloatTextMgr.FloatText(data, 0, JSUtil.FormatUIString(200039));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_HUODONGGUANLI_UPDATA"));
    }
}
