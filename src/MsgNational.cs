/*
 * Sends the three national activity requests (16251 main info, 16253 reward, 16255 box by boxID)
 * and applies each successful reply to ALDAREX.GameDataMgr.nationalData before dispatching a
 * matching ZEvent for the UI. Each request has its own flag that blocks a second send until the
 * reply handler for that id runs.
 */
using UnityEngine;
using DRARIRO;


public class MsgNational
{
    //--_instance#初始声明
    protected static MsgNational _instance;
    //--Instance#初始声明
    public static MsgNational Instance
    {
        get
        {
            if (_instance == null) { _instance = new MsgNational(); }
            return _instance;
        }
    }
    //--Init#初始声明
    public void Init()
    {
        JsClient.instance.AddEventListener("16251", ResNationalMainInfo);
        JsClient.instance.AddEventListener("16253", ResNationalGetReward);
        JsClient.instance.AddEventListener("16255", ResGetJiFenBaoXiang);
    }

    /// <summary>
    /// Cleared when a 16251 request is sent and set again only in ResNationalMainInfo, so while a
    /// reply is pending further main-info calls send nothing.
    /// </summary>
    bool isRequest16251OK = true;
    public void ReqNationalMainInfo()
    {
        if (isRequest16251OK)
        {
            // An activityID of 0 sends nothing and leaves the flag set, so a later call can still
            // go out once the id is known.
            if (ALDAREX.GameDataMgr.nationalData.activityID != 0)
            {
                isRequest16251OK = false;
                Request16251 req = new Request16251();
                req.activityID = ALDAREX.GameDataMgr.nationalData.activityID;
                JsClient.instance.Request("16251", req);
            }
        }
    }

    public void ResNationalMainInfo(ServerMessage serverMsg)
    {
        // The flag is restored before the code check, so a failed reply also allows the next
        // request; the data and the EV_NATIONALMAININFO event change only on code 0.
        isRequest16251OK = true;
        if (serverMsg.code == 0)
        {
            Response16251 res = (Response16251)serverMsg.msgBody;
            ALDAREX.GameDataMgr.nationalData.ResNationalMainInfo(res);
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_NATIONALMAININFO"));
        }
    }

    bool isRequest16253OK = true;
    public void ReqNationalGetReward()
    {
        if (isRequest16253OK)
        {
            isRequest16253OK = false;
            Request16253 req = new Request16253();
            req.activityID = ALDAREX.GameDataMgr.nationalData.activityID;
            JsClient.instance.Request("16253", req);
        }
    }

    public void ResNationalGetReward(ServerMessage serverMsg)
    {
        isRequest16253OK = true;
        if (serverMsg.code == 0)
        {
            Response16253 res = (Response16253)serverMsg.msgBody;
            ALDAREX.GameDataMgr.nationalData.ResGetRewardOK(res);
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_NATIONALGETREWARD"));
        }
    }

    bool isRequest16255OK = true;
    public void ReqGetJiFenBaoXiang(uint boxID)
    {
        if (isRequest16255OK)
        {
            isRequest16255OK = false;
            Request16255 req = new Request16255();
            // Only boxID comes from the caller; activityID is taken from nationalData at send
            // time.
            req.activityID = ALDAREX.GameDataMgr.nationalData.activityID;
            req.boxID = boxID;
            JsClient.instance.Request("16255", req);
        }
    }

    public void ResGetJiFenBaoXiang(ServerMessage serverMsg)
    {
        isRequest16255OK = true;
        if (serverMsg.code == 0)
        {
            Response16255 res = (Response16255)serverMsg.msgBody;
            ALDAREX.GameDataMgr.nationalData.ResGetJiFenBoxOK(res);
            //派发数据改变
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_NATIONALJIFENBAOXIANG"));
        }
    }
}
