/*
 * Handles one login-and-purchase gift activity. The face-info reply fills currentDay and giftArr.
 * The receive reply and the 16368 purchase push both request face info again, clear and refill the
 * reward list, and open the rewards window. The 16366 push stores currentDay and activityID and
 * sets reash before raising the info event.
 */
using CEvent;
using UnityEngine;

public class MsgGrabInServerBack
{
    protected static MsgGrabInServerBack _instance;
    /// <summary>
    /// Creates the single shared instance on first access and reuses it afterwards.
    /// </summary>
    public static MsgGrabInServerBack Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGrabInServerBack();
            }
            return _instance;
        }
    }
    public void Init()
    {
        // 16368 and 16366 have no request method in this class and arrive as server-side messages.
        JsClient.instance.AddEventListener("16361", ResGrabInServerBackFaceInfo);
        JsClient.instance.AddEventListener("16368", ResGrabInServerBackBuyItems);
        JsClient.instance.AddEventListener("16363", ResGrabInServerBackReceiveItems);
        JsClient.instance.AddEventListener("16366", PushGrabInServerBackInfo);
    }
    public void ReqGrabInServerBackFaceInfo(uint activityID)
    {
        Request16361 req = new Request16361();
        req.activityID = activityID;
        JsClient.instance.Request("16361", req);
    }
    /// <summary>
    /// Unlike the other handlers, this one raises the info event even on a non-zero code, and in
    /// that case giftArr and currentDay keep their old values. A null gifts list becomes an empty
    /// array, and each gift is copied into a new object.
    /// </summary>
    public void ResGrabInServerBackFaceInfo(ServerMessage serverMessage)
    {
        if (serverMessage.code == 0)
        {
            Response16361 res = (Response16361)serverMessage.msgBody;
            ALDAREX.GameDataMgr.grabInServerBackData.currentDay = res.currentDay;
            if (res.gifts != null)
            {
                ALDAREX.GameDataMgr.grabInServerBackData.giftArr = new Response16361.Gift[res.gifts.Length];
                for (int i = 0; i < res.gifts.Length; i++)
                {
                    ALDAREX.GameDataMgr.grabInServerBackData.giftArr[i]= new Response16361.Gift();
                    ALDAREX.GameDataMgr.grabInServerBackData.giftArr[i].dayNum = res.gifts[i].dayNum;
                    ALDAREX.GameDataMgr.grabInServerBackData.giftArr[i].loginGiftState = res.gifts[i].loginGiftState;
                    ALDAREX.GameDataMgr.grabInServerBackData.giftArr[i].buyGiftState = res.gifts[i].buyGiftState;
                }
            }
            else
            {
                ALDAREX.GameDataMgr.grabInServerBackData.giftArr = new Response16361.Gift[0];
            }
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_GRABINSERVERBACK_INFO"));
    }
    public void ReqGrabInServerBackReceiveItems(int activityID,int dayNum,int id)
    {
        Request16363 req = new Request16363();
        req.activityID = (uint)activityID;
        req.dayNum =(uint) dayNum;
        req.id = (uint)id;
        JsClient.instance.Request("16363", req);
    }
    public void ResGrabInServerBackReceiveItems(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16363 res = (Response16363)serverMsg.msgBody;
            // Recovers the Request16363 carried in serverMsg.self and reuses its activityID, so
            // the refresh targets the same activity the claim was sent for.
            Request16363 req = (Request16363)serverMsg.self;
            Instance.ReqGrabInServerBackFaceInfo(req.activityID);
            // Clearing first means the list holds only this reply's items when OpenRewardsFace
            // runs.
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < res.itemList.Length; i++)
            {
                PropUnit data = new PropUnit();
                data.id = res.itemList[i].itemID;
                data.num = res.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(data);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }
    public void ResGrabInServerBackBuyItems(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16368 res = (Push16368)serverMsg.msgBody;
            // Uses the stored activityID, which PushGrabInServerBackInfo sets from aID.
            Instance.ReqGrabInServerBackFaceInfo(ALDAREX.GameDataMgr.grabInServerBackData.activityID);
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            for (int i = 0; i < res.data.itemList.Length; i++)
            {
                PropUnit data = new PropUnit();
                data.id = res.data.itemList[i].itemID;
                data.num = res.data.itemList[i].itemNum;
                ALDAREX.GameDataMgr.propData.AddRewardsList(data);
            }
            ALDAREX.FaceCenter.OpenRewardsFace();
        }
    }
    public void PushGrabInServerBackInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Push16366 res = (Push16366)serverMsg.msgBody;
            // Only set here; no code in this class reads or clears it.
            ALDAREX.GameDataMgr.grabInServerBackData.reash = true;
            ALDAREX.GameDataMgr.grabInServerBackData.currentDay = res.currentDay;
            ALDAREX.GameDataMgr.grabInServerBackData.activityID = res.aID;
            ZEventCenter.DispatchEvent(new ZEvent("EV_GRABINSERVERBACK_INFO"));
        }
    }
}
