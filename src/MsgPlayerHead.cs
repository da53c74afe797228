/*
 * A lazily created singleton that handles avatar (head) and avatar-frame protocols. The list and
 * use responses both carry picture and frame lists, and AnalysisPlayerHead sends each entry to the
 * matching unit in playerheadData, setting its state and, when given, its remaining time.
 * ResClickUSE also sets the player's current Head or Frame from the requested ID.
 */
using UnityEngine;
using CEvent;

public class MsgPlayerHead
{
    protected static MsgPlayerHead _instance;

    public static MsgPlayerHead Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgPlayerHead();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("16201", ResPlayerHead);
        JsClient.instance.AddEventListener("16203", ResClickUSE);
        JsClient.instance.AddEventListener("16202", ResGetNewHead);
    }
    //推送激活的头像
    public void ResGetNewHead(ServerMessage serverMsg)
    {
        // Only logs the pushed ID, or a message when the body is missing; no head data changes.
        Push16202 msg = (Push16202)serverMsg.msgBody;
        if (msg == null)
        {
            EDebug.Log("推送的头像为空");
            return;
        }
        
        EDebug.Log("激活的头像或头像框ID为：:" + msg.profilePictureID);
    }

    //请求设置使用
    public void ReqClickUSE(int id)
    {
        Request16203 req = new Request16203();
        // The int ID is cast to uint for the request.
        req.profilePictureID = (uint)id;
        JsClient.instance.Request("16203", req);
    }
    //设置使用返回（上次使用的也要处理一下）
    public void ResClickUSE(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16203 msg = (Response16203)serverMsg.msgBody;
            // The echoed request supplies the ID the player chose; it is applied to playerData
            // after the lists are parsed.
            Request16203 req = (Request16203)serverMsg.self;
            //处理推送过来的数据
            Response16203.Picture[] picList = msg.pictureList;
            Response16203.Profile[] proList = msg.profileList;
            // Both lists must be present. If either is null, a log is written and the method
            // returns before any unit changes or events.
            if (picList == null)
            {
                EDebug.Log("推送的头像为空");
                return;
            }
            if (proList == null)
            {
                EDebug.Log("推送的头像框为空");
                return;
            }
            for (int i = 0; i < picList.Length; i++)
            {
                //作用中的头像数据
                if (picList[i].leftTime != 0)
                {
                    // A nonzero leftTime goes to the overload that also sets time. At zero, the
                    // unit's existing time is left untouched.
                    AnalysisPlayerHead((int)picList[i].pictureID, (int)picList[i].state, (int)picList[i].leftTime);
                }
                else
                {
                    AnalysisPlayerHead((int)picList[i].pictureID, (int)picList[i].state);
                }
                
            }
            for (int i = 0; i < proList.Length; i++)
            {
                // Frame entries are parsed the same way as pictures; AnalysisPlayerHead works out
                // which store the ID belongs to.
                if (proList[i].leftTime != 0)
                {
                    AnalysisPlayerHead((int)proList[i].profileID, (int)proList[i].state, (int)proList[i].leftTime);
                }
                else
                {
                    AnalysisPlayerHead((int)proList[i].profileID, (int)proList[i].state);
                }
          
            }
            EDebug.Log("使用头像成功");
            // A config type of 1 sets the ID as the head; any other type sets it as the frame.
            JSCProfilePictureCfg PicCfg = CfgMgr.Instance.GetProfilePictureCfg((int) req.profilePictureID);
            if (PicCfg.type == 1)
            {
                ALDAREX.GameDataMgr.playerData.Head = req.profilePictureID;
            }
            else
            {
                ALDAREX.GameDataMgr.playerData.Frame = req.profilePictureID;
            }
            // EV_PLAYER_CHANGEHEAD_SUC is shared with ResPlayerHead. EV_PLAYER_CHANGEICON_OK is
            // raised only when a selection was applied.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_CHANGEHEAD_SUC"));
            ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_CHANGEICON_OK"));
        }
    }


    public void ReqPlayerHeadList()
    {
        Request16201 req = new Request16201();
        JsClient.instance.Request("16201", req);
    }


    public void ResPlayerHead(ServerMessage serverMsg)
    {
        // Parses the lists the same way as ResClickUSE but leaves the player's current head and
        // frame unchanged.
        if (serverMsg.code == 0)
        {
            Response16201 msg = (Response16201)serverMsg.msgBody;
            //处理推送过来的数据
            Response16201.Picture[] picList = msg.pictureList;
            Response16201.Profile[] proList = msg.profileList;
            if (picList == null)
            {
                EDebug.Log("推送的头像为空");
                return;
            }
            if (proList == null)
            {
                EDebug.Log("推送的头像框为空");
                return;
            }
            for (int i = 0; i < picList.Length; i++)
            {
                //作用中的头像数据
                if (picList[i].leftTime != 0)
                {
                    AnalysisPlayerHead((int)picList[i].pictureID, (int)picList[i].state, (int)picList[i].leftTime);
                }
                else
                {
                    AnalysisPlayerHead((int)picList[i].pictureID, (int)picList[i].state);
                }
                
            }
            for (int i = 0; i < proList.Length; i++)
            {
                if (proList[i].leftTime != 0)
                {
                    AnalysisPlayerHead((int)proList[i].profileID, (int)proList[i].state, (int)proList[i].leftTime);
                }
                else
                {
                    AnalysisPlayerHead((int)proList[i].profileID, (int)proList[i].state);
                }
              
            }
            // Raised only after both lists have been fully applied.
            ZEventCenter.DispatchEvent(new ZEvent("EV_PLAYER_CHANGEHEAD_SUC"));
        }
    }

    //解析出协议的头像数据

    private void AnalysisPlayerHead(int id,int state)
    {
        //判断是头像还是头像框
        bool isHead = ALDAREX.GameDataMgr.playerheadData.IsHavePlayerHead(id);
        // Head takes priority: an ID found in both the head and frame sets updates only the head
        // unit. An ID in neither set is ignored.
        bool isHeadFrame = ALDAREX.GameDataMgr.playerheadData.IsHavePlayerHeadFrame(id);
        if (isHead == true)
        {
            PlayerHeadUnit playerHeadData = ALDAREX.GameDataMgr.playerheadData.GetHeadUnit(id);
            playerHeadData.id = id;
            playerHeadData.state = state;
     
        }
        else if (isHeadFrame == true)
        {
            PlayerHeadUnit playerHeadData = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameUnit(id);
            playerHeadData.id = id;
            playerHeadData.state = state;
        }
    }
    private void AnalysisPlayerHead(int id, int state, int time)
    {
        //判断是头像还是头像框
        bool isHead = ALDAREX.GameDataMgr.playerheadData.IsHavePlayerHead(id);
        // Same lookup as the two-argument overload, but it also stores the remaining time.
        bool isHeadFrame = ALDAREX.GameDataMgr.playerheadData.IsHavePlayerHeadFrame(id);
        if (isHead == true)
        {
            PlayerHeadUnit playerHeadData = ALDAREX.GameDataMgr.playerheadData.GetHeadUnit(id);
            playerHeadData.id = id;
            playerHeadData.state = state;
            // Integer division by 86400 truncates, so 200000 becomes 2 and any value below 86400
            // becomes 0.
            playerHeadData.time = time/86400;
        }
        else if (isHeadFrame == true)
        {
            PlayerHeadUnit playerHeadData = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameUnit(id);
            playerHeadData.id = id;
            playerHeadData.state = state;
            playerHeadData.time = time / 86400;
        
        }
    }

}
