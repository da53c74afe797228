/*
 * Sends the gold-body requests and handles their replies, writing results into
 * ALDAREX.GameDataMgr.hallMapData and announcing them through ZEvents. The requests cover the hero
 * equip list, room stats, buying, equipping, buy-and-equip in one step, and red-point IDs. Room
 * IDs are shifted by one on the wire: the request sends RoomID + 1, and the reply's type minus 1
 * is the hallMap_Dic key. The buy, equip and buy-and-equip handlers always finish with EV_CLICKOK,
 * whatever the outcome.
 */
using CEvent;
using UnityEngine;

public class MsgGoldBody
{
    protected static MsgGoldBody _instance;
    /// <summary>
    /// Creates the single shared instance on first access and reuses it afterwards.
    /// </summary>
    public static MsgGoldBody Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGoldBody();
            }
            return _instance;
        }
    }
    public void Init()
    {
        JsClient.instance.AddEventListener("15801", ResEquipHeroList);
        JsClient.instance.AddEventListener("15803", ResRoomInfo);
        JsClient.instance.AddEventListener("15807", ResBuyGoldBody);
        JsClient.instance.AddEventListener("15809", ResEquipGoldBody);
        JsClient.instance.AddEventListener("15811", ResIDUseShowRedPoint);
        JsClient.instance.AddEventListener("15813", ResBuyAndEquip);
    }

    public void ReqEquipHeroList()
    {
        Request15801 req = new Request15801();
        JsClient.instance.Request("15801", req);
    }
    /// <summary>
    /// The list is stored and EV_RES_EQUIPHEROLIST raised only on code 0 with a body.
    /// EV_ONMOVEINGEND is raised in every case, including failure or a null message.
    /// </summary>
    public void ResEquipHeroList(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response15801 res = (Response15801)serverMsg.msgBody;
            ALDAREX.GameDataMgr.hallMapData.ResShowHeroList(res == null ? null : res.equipList);
            ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIPHEROLIST"));
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_ONMOVEINGEND"));
    }

    //请求数据
    public void ReqRoomInfo(uint RoomID)
    {
        Request15803 req = new Request15803();
        // Room 0 is sent as type 1, and ResRoomInfo maps type 1 back to key 0.
        req.type = RoomID + 1;
        JsClient.instance.Request("15803", req);
    }
    public void ResRoomInfo(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response15803 res = (Response15803)serverMsg.msgBody;
            // The key (int)res.type - 1 must already exist in hallMap_Dic. The event carries the
            // same zero-based room index as its argument.
            ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[(int)res.type - 1].HP = (int)res.hp;
            ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[(int)res.type - 1].Att = (int)res.att;
            ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[(int)res.type - 1].ph_Def = (int)res.ph_def;
            ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[(int)res.type - 1].mag_Def = (int)res.mag_def;
            ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[(int)res.type - 1].RefShowInfoData(res.statueList);
            ZEventCenter.DispatchEvent(new ZEvent("EV_RES_ROOMINFO", res.type - 1));
        }
    }

    //购买金身
    public void ReqBuyGoldBody(uint id)
    {
        Request15807 req = new Request15807();
        req.id = id;
        JsClient.instance.Request("15807", req);
    }
    /// <summary>
    /// State 1 marks the body as bought. Any other state raises the fail event carrying that state.
    /// Code 0 with no body raises the fail event carrying the code, which is 0 there. A non-zero
    /// code raises only EV_CLICKOK.
    /// </summary>
    public void ResBuyGoldBody(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response15807 res = (Response15807)serverMsg.msgBody;
                if (res.state == 1)
                {
                    ALDAREX.GameDataMgr.hallMapData.RefHeroBodyBuyState((int)res.id);
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_BUY_GOLDBODY"));
                }
                else
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_BUY_GOLDBODYFAIL", res.state));
                }
            }
            else
            {
                ZEventCenter.DispatchEvent(new ZEvent("EV_RES_BUY_GOLDBODYFAIL", serverMsg.code));
            }
        }
        //和点击确定关闭打开窗事件绑上
        ZEventCenter.DispatchEvent(new ZEvent("EV_CLICKOK"));
    }
    //装备金身
    public void ReqEquipGoldBody(uint id)
    {
        Request15809 req = new Request15809();
        req.id = id;
        JsClient.instance.Request("15809", req);
    }
    public void ResEquipGoldBody(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response15809 res = (Response15809)serverMsg.msgBody;
                // Here the success value is 2, not 1 as in the buy reply. A non-zero code raises
                // the fail event carrying that code.
                if (res.state == 2)
                {
                    ALDAREX.GameDataMgr.hallMapData.RefHeroBodyEquipState((int)res.id);
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIP_GOLDBODY"));
                }
                else
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIP_GOLDBODYFAIL", res.state));
                }

            }
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIP_GOLDBODYFAIL", serverMsg.code));
        }

        //和点击确定关闭打开窗事件绑上
        ZEventCenter.DispatchEvent(new ZEvent("EV_CLICKOK"));
    }
    //买完装备
    public void ReqBuyAndEquip(uint id)
    {
        Request15813 req = new Request15813();
        req.id = id;
        JsClient.instance.Request("15813", req);
    }
    /// <summary>
    /// Reuses the events of the separate buy and equip replies. State 2 takes the equip path and
    /// state 1 takes the buy path. Any other state, or code 0 without a body, raises only
    /// EV_CLICKOK.
    /// </summary>
    public void ResBuyAndEquip(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            if (serverMsg.hasMsgbody)
            {
                Response15813 res = (Response15813)serverMsg.msgBody;
                if (res.state == 2)
                {
                    ALDAREX.GameDataMgr.hallMapData.RefHeroBodyEquipState((int)res.id);
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIP_GOLDBODY"));
                }
                else if (res.state == 1)
                {
                    ALDAREX.GameDataMgr.hallMapData.RefHeroBodyBuyState((int)res.id);
                    ZEventCenter.DispatchEvent(new ZEvent("EV_RES_BUY_GOLDBODY"));
                }
            }
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_RES_EQUIP_GOLDBODYFAIL", serverMsg.code));
        }
        //和点击确定关闭打开窗事件绑上
        ZEventCenter.DispatchEvent(new ZEvent("EV_CLICKOK"));
    }
    //获得红点显示的ID
    public void ReqIDUseShowRedPoint()
    {
        Request15811 req = new Request15811();
        JsClient.instance.Request("15811", req);
    }
    public void ResIDUseShowRedPoint(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15811 res = (Response15811)serverMsg.msgBody;
            // A null body is passed on as null, and ResetRedPoint receives it that way.
            ALDAREX.GameDataMgr.hallMapData.ResetRedPoint(res == null ? null : res.statueList);
            ZEventCenter.DispatchEvent(new ZEvent("EV_GOLDBODYREFREDPOIND"));
        }
    }
}
