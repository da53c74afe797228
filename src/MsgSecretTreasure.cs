/*
 * Client side of a draw activity: ReqInfo, ReqOne and ReqTen send requests tagged with the
 * activity ID held in secretTreasureData, and the handlers wired in Init apply the replies.
 * ResInfo copies status and rankings into secretTreasureData and fires EV_SECRETTREASURE_UPDATE.
 * ResOne and ResTen rebuild propData's reward list, open a rewards face and fire the same event
 * with true, then call ReqInfo so status is refreshed after every draw reply, successful or not.
 * An invalid-activity code shows an error text in all three handlers.
 */
using UnityEngine;
using CEvent;
using ZMG;
public class MsgSecretTreasure
{
    protected static MsgSecretTreasure _instance;

    public static MsgSecretTreasure Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new MsgSecretTreasure();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("15951", ResInfo);
        JsClient.instance.AddEventListener("15953", ResOne);
        JsClient.instance.AddEventListener("15955", ResTen);
    }

    // 请求幸运夺宝主数据
    public void ReqInfo(bool isOpenFace = false)
    {
        Request15951 args = new Request15951();
        args.activityID = ALDAREX.GameDataMgr.secretTreasureData.activityID;
        // isRequest is 1 when isCross is set and 0 otherwise; isNeedShow mirrors isOpenFace the
        // same way.
        args.isRequest = (uint)(ALDAREX.GameDataMgr.secretTreasureData.isCross ? 1 : 0);
        args.isNeedShow = (uint)(isOpenFace ? 1 : 0);        
        JsClient.instance.Request("15951", args);
    }

    // 返回幸运夺宝主数据
    public void ResInfo(ServerMessage serverMsg)
    {
        // Needs both EC_OK and a body; error codes other than invalid-activity are dropped with no
        // event.
        if (serverMsg.code == (int)ErrorCode.EC_OK && serverMsg.hasMsgbody)
        {
            Response15951 args = (Response15951)serverMsg.msgBody;
            // These uint fields are cast to int, so a value above int.MaxValue wraps negative,
            // e.g. 4294967295 becomes -1.
            ALDAREX.GameDataMgr.secretTreasureData.curLucky = (int)args.luckyValue;
            ALDAREX.GameDataMgr.secretTreasureData.myRank = args.myRank;
            ALDAREX.GameDataMgr.secretTreasureData.curCorde = (int)args.integral;
            // Any nonzero freeTimes counts as free; the count itself is not kept.
            ALDAREX.GameDataMgr.secretTreasureData.isFree = args.freeTimes != 0;
            ALDAREX.GameDataMgr.secretTreasureData.isShowTips = args.isShow != 0;
            ALDAREX.GameDataMgr.secretTreasureData.rechargeGold = (int)args.recharge;

            ALDAREX.GameDataMgr.secretTreasureData.extraProp = (int)args.givePropNum;

            // A missing rank list becomes an empty array so consumers can iterate without a null
            // check.
            if (args.rankList != null)
            {
                ALDAREX.GameDataMgr.secretTreasureData.rankArr = args.rankList;
            }
            else
            {
                ALDAREX.GameDataMgr.secretTreasureData.rankArr = new Response15951.RankInfo[0];
            }

            // Stored as received, so recordList can be null.
            ALDAREX.GameDataMgr.secretTreasureData.recordList = args.recordList;
            ZEventCenter.DispatchEvent(new ZEvent("EV_SECRETTREASURE_UPDATE"));
        }
        else if (serverMsg.code == (int)ErrorCode.EC_INVALID_ACTIVITY)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { CfgMgr.Instance.GetFloatTextCfg((int)ErrorCode.EC_INVALID_ACTIVITY).file });
        }
    }

    // 请求单次夺宝
    public void ReqOne()
    {
        Request15953 args = new Request15953();
        args.activityID = ALDAREX.GameDataMgr.secretTreasureData.activityID;
        // Tells the server whether this draw uses the free chance, based on the last ResInfo
        // reply.
        args.isFree = (uint)(ALDAREX.GameDataMgr.secretTreasureData.isFree ? 1 : 0);
        JsClient.instance.Request("15953", args);
    }

    // 返回单次夺宝
    public void ResOne(ServerMessage serverMsg)
    {
        if (serverMsg.code == (int)ErrorCode.EC_OK && serverMsg.hasMsgbody)
        {
            Response15953 args = (Response15953)serverMsg.msgBody;

            // Cleared first so the rewards face shows only this draw's items.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < args.itemList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = args.itemList[i].itemID;
                unit.num = args.itemList[i].itemNum;
                // The reward config is looked up by the entry id, not by itemID, and supplies the
                // icon index for the unit.
                JSCSecretTreasureRewardCfg cfg = CfgMgr.Instance.GetSecretTreasureRewardCfg((int)args.itemList[i].id);
                unit.EffectIndex = cfg.iconAvatar;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }            
            ALDAREX.FaceCenter.OpenRewardsFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_SECRETTREASURE_UPDATE",true));
        }
        else if (serverMsg.code == (int)ErrorCode.EC_INVALID_ACTIVITY)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { CfgMgr.Instance.GetFloatTextCfg((int)ErrorCode.EC_INVALID_ACTIVITY).file });
        }
        // Runs for every reply code, keeping isFree and the other status fields current for the
        // next ReqOne.
        ReqInfo(false);
    }

    // 请求十次夺宝
    public void ReqTen()
    {
        Request15955 args = new Request15955();
        // No isFree flag is sent for the ten-draw request.
        args.activityID = ALDAREX.GameDataMgr.secretTreasureData.activityID;        
        JsClient.instance.Request("15955", args);
    }

    // 返回十次夺宝
    public void ResTen(ServerMessage serverMsg)
    {
        if (serverMsg.code == (int)ErrorCode.EC_OK && serverMsg.hasMsgbody)
        {
            Response15955 args = (Response15955)serverMsg.msgBody;

            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i=0;i< args.itemList.Length; i++)
            {
                PropUnit unit = new PropUnit();
                unit.id = args.itemList[i].itemID;
                unit.num = args.itemList[i].itemNum;
                JSCSecretTreasureRewardCfg cfg = CfgMgr.Instance.GetSecretTreasureRewardCfg((int)args.itemList[i].id);
                unit.EffectIndex = cfg.iconAvatar;
                ALDAREX.GameDataMgr.propData.AddRewardsList(unit);
            }
            // Opens a different rewards face from ResOne's single-draw face.
            ALDAREX.FaceCenter.OpenRewardsDrawFace();
            ZEventCenter.DispatchEvent(new ZEvent("EV_SECRETTREASURE_UPDATE",true));
        }
        else if (serverMsg.code == (int)ErrorCode.EC_INVALID_ACTIVITY)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { CfgMgr.Instance.GetFloatTextCfg((int)ErrorCode.EC_INVALID_ACTIVITY).file });
        }
        ReqInfo(false);
    }
}
