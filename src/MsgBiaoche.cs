/*
 * Client side of the escort cart protocol: it sends cart requests, stores pushes and responses in
 * the shared biaocheData, and dispatches ZEvents for the UI. ReqServerList saves its UI arguments
 * in fields that ResServerList reads when the reply arrives, so a second request sent before the
 * reply replaces the first one's arguments. ReqBuyEscortTimes and ReqBuyRobTimes send codes 14107
 * and 14109, which Init does not register listeners for.
 */
using System;
using System.Collections.Generic;
using CEvent;
using ZMG;

public class MsgBiaoche
{
    #region 单例模式
    protected static MsgBiaoche _instance;
    /// <summary>
    /// 单例模式
    /// </summary>
    public static MsgBiaoche Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgBiaoche();
            }
            return _instance;
        }
    }
    #endregion
    public void Init()
    {
        // The push handlers for 14102 and 14104 cast and store the body without checking the
        // result code or hasMsgbody.
        JsClient.instance.AddEventListener("14101", ResStartEscort);
        JsClient.instance.AddEventListener("14102", PushPersonInfo);

        JsClient.instance.AddEventListener("14103", ResBiaocheInfo);
        JsClient.instance.AddEventListener("14104", PushPersonCart);
        JsClient.instance.AddEventListener("14105", ResBiaocheList);
        JsClient.instance.AddEventListener("14113", ResServerList);

    }

    //【14101】req  向服务器发送开始运镖
    public void ReqStartEscort(uint level, List<Items> goodsList, uint crossServer = 0)
    {
        Request14101 req = new Request14101();
        req.level = level;
        // UnityEngine.Random.Range with int arguments excludes the maximum, so the path is 0, 1, 2
        // or 3.
        req.path = (uint)UnityEngine.Random.Range(0, 4);
        req.crossServer = crossServer;
        // The array is sized to the list, and each Items entry is copied into a new Goods entry.
        // An empty list sends an empty array.
        req.goods = new Request14101.Goods[goodsList.Count];
        for (int i = 0; i < goodsList.Count; i++)
        {
            req.goods[i] = new Request14101.Goods();
            req.goods[i].itemID = goodsList[i].id;
            req.goods[i].itemNum = goodsList[i].num;
        }
        JsClient.instance.Request("14101", req);
    }

    //【14101】res 服务器响应
    public void ResStartEscort(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            // Only a successful start dispatches an event; a failed start gives no event.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_START"));
        }
    }

    //【14102】推送  推送个人信息
    public void PushPersonInfo(ServerMessage serMessage)
    {
        Push14102 push14102 = (Push14102)serMessage.msgBody;
        ALDAREX.GameDataMgr.biaocheData.Assin(push14102);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_PERSON_INFOR"));
    }


    //【14104】 推送：
    public void PushPersonCart(ServerMessage serMessage)
    {
        Push14104 push14104 = (Push14104)serMessage.msgBody;
        ALDAREX.GameDataMgr.biaocheData.Assin(push14104);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_PERSON_CART"));
    }


    //【14103】 请求：   查看其他镖车
    public void ReqBiaocheInfo(string id , uint crossServer)
    {
        Request14103 req = new Request14103();
        req.cartID = id;
        req.crossServer = crossServer;
        JsClient.instance.Request("14103", req);
    }

    //【14103】 响应：
    public void ResBiaocheInfo(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            Response14103 res = (Response14103)serMessage.msgBody;
            // The cart's unit is fetched from biaocheData by cartID and then filled from the
            // response.
            BiaocheUnit biaocheUnit = ALDAREX.GameDataMgr.biaocheData.GetBiaocheUnit(res.cartID, true);
            biaocheUnit.Assin(res);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_INFOR"));
        }
        else if (serMessage.code == (uint)ErrorCode.NoEscort)
        {
            // A NoEscort code shows a floating text formatted from UI string 400271. Any other
            // failure code does nothing.
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_STRING_REMIND, 0, JSUtil.FormatUIString(400271));
        }
    }


    //【14105】 请求：请求镖车列表
    public void ReqBiaocheList()
    {
        Request14105 req = new Request14105();
        JsClient.instance.Request("14105", req);
    }

    //【14105】 响应：请求镖车列表
    public void ResBiaocheList(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed && serMessage.hasMsgbody)
        {
            Response14105 req = (Response14105)serMessage.msgBody;
            ALDAREX.GameDataMgr.biaocheData.Assin(req);
            // Listeners tell the outcomes apart by the payload: an empty string means success, and
            // "ERROR" covers any failure, including a success code with no body.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_LIST", ""));
        }
        else
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("PRO_BIAOCHE_LIST", "ERROR"));
        }
    }


    //【14107】 请求： 购买镖车挑战次数 
    public void ReqBuyEscortTimes()
    {
        Request14107 req = new Request14107();
        JsClient.instance.Request("14107", req);
    }

    //【14109】 请求： 购买劫镖挑战次数 
    public void ReqBuyRobTimes()
    {
        Request14109 req = new Request14109();
        JsClient.instance.Request("14109", req);
    }

    /// <summary>
    /// 发送判断是否跨服运镖开启协议
    /// </summary>
    public void ReqIsCrossServerOpen()
    {

    }

    //【14113】 请求：
    bool isOpenPanel = false;
    bool IsOpenRobPanel = false;
    string cartID = "";
    uint isCross = 0;
    public void ReqServerList(bool isOpen = false,bool isOpenRobPanel = false , string cartID = "" , uint isCross = 0)
    {
        this.isOpenPanel = isOpen;
        this.IsOpenRobPanel = isOpenRobPanel;
        this.cartID = cartID;
        this.isCross = isCross;

        Request14113 req = new Request14113();
        JsClient.instance.Request("14113", req);

    }

    //【14113】 响应：
    public void ResServerList(ServerMessage serMessage)
    {
        if (serMessage.code == (uint)ErrorCode.Succeed)
        {
            Response14113 res = (Response14113)serMessage.msgBody;

            if (serMessage.hasMsgbody) 
            {
                if(res.serverList == null)
                {
                    ALDAREX.GameDataMgr.biaocheData.ServerList = null;
                    ALDAREX.GameDataMgr.biaocheData.IsHaveServerList = false;
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_SERVERLIST"));
                }
                else
                {
                    uint[] serverList = res.serverList.Length == 0 ? null : res.serverList;
                    // A null list, an empty array or a missing body all end with ServerList null
                    // and IsHaveServerList false. Only a non-empty array is stored: [] gives null
                    // and false, while [3, 7] is stored with true.
                    ALDAREX.GameDataMgr.biaocheData.IsHaveServerList = (serverList == null || serverList.Length == 0) ? false : true;
                    ALDAREX.GameDataMgr.biaocheData.ServerList = serverList;
                    CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_SERVERLIST"));
                }
                
            }
            else
            {
                ALDAREX.GameDataMgr.biaocheData.ServerList = null;
                ALDAREX.GameDataMgr.biaocheData.IsHaveServerList = false;
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_BIAOCHE_SERVERLIST"));

            }


            // The panel opens only after a successful reply, and it uses the arguments saved by
            // the last request. A failed reply dispatches nothing and opens nothing.
            if (isOpenPanel)
            {
                ALDAREX.FaceCenter.OpenBiaocheMainFace(IsOpenRobPanel , cartID , isCross);
            }

        }
    }

}
