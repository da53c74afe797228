/*
 * Sends a set of requests, each under its own string code, and handles the matching server
 * messages, keeping their results in the shared ALDAREX.GameDataMgr.shiLiHongBaoData. Each Req
 * method fills a request object and sends it through JsClient.instance.Request. The handler
 * registered for that code in Init receives the ServerMessage, copies the body into the shared
 * data object and dispatches a ZEvent so listeners can refresh. Some handlers read serverMsg.self
 * to get back fields of the request they answer, and some send follow-up requests. The four
 * ranking handlers share hongBaoPaiHangList, paiHangBiaoTi and myValue1, so only the latest
 * ranking result is held.
 */
using System;
using System.Collections.Generic;
using ZMG;

public class MsgShiLiHongBao
{
    /// <summary>
    /// Created lazily on first access, so every caller shares one object and the one set of
    /// listeners that Init registers.
    /// </summary>
    protected static MsgShiLiHongBao _instance;

    public static MsgShiLiHongBao Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgShiLiHongBao();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Must run before any response is expected, since the handlers are wired only here. Code 12182
    /// is a push with no Req method in this class. Every other code here pairs with a Req method
    /// that sends the same code.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("12182", new Action<ServerMessage>(pushFaHongBao));
        JsClient.instance.AddEventListener("12225", new Action<ServerMessage>(qingQiuHongBao));
        JsClient.instance.AddEventListener("12227", new Action<ServerMessage>(lingQuHongBao));
        JsClient.instance.AddEventListener("12229", new Action<ServerMessage>(faHongBao));
        JsClient.instance.AddEventListener("12231", new Action<ServerMessage>(huoQuFaHongBaoXinXi));
        JsClient.instance.AddEventListener("12233", new Action<ServerMessage>(huoQuLingQuXinXi));
        JsClient.instance.AddEventListener("12235", new Action<ServerMessage>(qiangHongBao));
        JsClient.instance.AddEventListener("12237", new Action<ServerMessage>(gongHuiPaiHang));
        JsClient.instance.AddEventListener("12239", new Action<ServerMessage>(faHongBaoPaiHang));
        JsClient.instance.AddEventListener("12241", new Action<ServerMessage>(qiangHongBaoPaiHang));
        JsClient.instance.AddEventListener("12243", new Action<ServerMessage>(danGeHongBaoJiLu));
    }

    /// <summary>
    /// _uName is not sent to the server. It only builds the title stored in paiHangBiaoTi, which is
    /// set as soon as the request goes out and is left untouched by the danGeHongBaoJiLu response.
    /// </summary>
    public void ReqDanGeHongBaoJiLu(string _luckyUID, string _uName)
    {
        Request12243 request = new Request12243();
        request.luckyUID = _luckyUID;
        JsClient.instance.Request("12243", request);
        ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBiaoTi = JSUtil.FormatUIString(60091, new object[] { _uName });
    }

    /// <summary>
    /// Clears the list before checking the result, so a failed or empty response still leaves an
    /// empty list and still dispatches the event. myValue1 is written only when the local player's
    /// ID appears in the list; otherwise it keeps whatever value an earlier handler left there.
    /// </summary>
    public void danGeHongBaoJiLu(ServerMessage serverMsg)
    {
        ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
        data.hongBaoPaiHangList.Clear();
        if (serverMsg.code == 0u && serverMsg.msgBody != null)
        {
            Response12243 response = (Response12243)serverMsg.msgBody;
            for (int i = 0; i < response.luckyMoneyRankList.Length; i++)
            {
                var info = response.luckyMoneyRankList[i];
                ShiLiHongBaoData.HongBaoPaiHang item = new ShiLiHongBaoData.HongBaoPaiHang();
                item.roleID = info.roleID;
                item.roleName = info.roleName;
                item.value1 = info.robValue;
                item.rank = info.robValue;
                item.roleIcon = info.roleIcon;
                item.headIcon = info.roleHead;
                item.headframeIcon = info.roleHeadFrame;
                if (item.roleID == ALDAREX.GameDataMgr.playerData.ID)
                {
                    data.myValue1 = item.value1;
                }
                data.hongBaoPaiHangList.Add(item);
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_DANGEHONGBAOJILU"));
    }

    public void ReqGongHuiPaiHang(uint _type)
    {
        Request12237 request = new Request12237();
        request.moneyType = _type;
        JsClient.instance.Request("12237", request);
    }

    /// <summary>
    /// Clears the shared list and sets the title before checking the code, so a failed response
    /// leaves an empty list under the new title and dispatches no event.
    /// </summary>
    public void gongHuiPaiHang(ServerMessage serverMsg)
    {
        ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
        data.hongBaoPaiHangList.Clear();
        // The title is chosen from moneyType of the original request, read from serverMsg.self. A
        // moneyType of 1, 2 or 3 picks one of three UI strings; any other value keeps the previous
        // title.
        Request12237 request = (Request12237)serverMsg.self;
        if (request.moneyType == 1u)
        {
            data.paiHangBiaoTi = JSUtil.FormatUIString(60092, new object[0]);
        }
        else if (request.moneyType == 2u)
        {
            data.paiHangBiaoTi = JSUtil.FormatUIString(60093, new object[0]);
        }
        else if (request.moneyType == 3u)
        {
            data.paiHangBiaoTi = JSUtil.FormatUIString(60094, new object[0]);
        }
        if (serverMsg.code == 0u && serverMsg.msgBody != null)
        {
            Response12237 response = (Response12237)serverMsg.msgBody;
            // Here myRank and myValue1 come directly from the response fields, rather than from
            // searching the list for the local player as the other ranking handlers do.
            data.myRank = response.myRank;
            data.myValue1 = response.myRobValue;
            // A null rank list takes the other path: no event is dispatched, ReqQingQiuHongBao is
            // sent instead, and a floating tip is shown.
            if (response.unionLuckyMoneyRankList != null)
            {
                for (int i = 0; i < response.unionLuckyMoneyRankList.Length; i++)
                {
                    var info = response.unionLuckyMoneyRankList[i];
                    ShiLiHongBaoData.HongBaoPaiHang item = new ShiLiHongBaoData.HongBaoPaiHang();
                    item.roleID = info.getRoleID;
                    item.roleName = info.getRoleName;
                    item.value1 = info.robValue;
                    item.value2 = info.rank;
                    item.rank = info.rank;
                    item.roleIcon = info.getRoleIcon;
                    item.headIcon = info.getRoleHead;
                    item.headframeIcon = info.getRoleHeadFrame;
                    data.hongBaoPaiHangList.Add(item);
                }
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_GONGHUIPAIHANG"));
                return;
            }
            ReqQingQiuHongBao();
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_TIP, 0, new object[] { JSUtil.FormatUIString(60105, new object[0]) });
        }
    }

    public void ReqFaHongBaoPaiHang()
    {
        Request12239 request = new Request12239();
        JsClient.instance.Request("12239", request);
    }

    /// <summary>
    /// Ranking of senders. value1 holds the sent value and value2 holds the number of sends.
    /// </summary>
    public void faHongBaoPaiHang(ServerMessage serverMsg)
    {
        ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
        data.hongBaoPaiHangList.Clear();
        // Both personal values are reset first, so if the local player is not in the list the view
        // shows zero rather than a value from an earlier ranking.
        data.myValue2 = 0u;
        data.myValue1 = 0u;
        if (serverMsg.code == 0u && serverMsg.msgBody != null)
        {
            Response12239 response = (Response12239)serverMsg.msgBody;
            for (int i = 0; i < response.sendLuckyMoneyRankList.Length; i++)
            {
                var info = response.sendLuckyMoneyRankList[i];
                ShiLiHongBaoData.HongBaoPaiHang item = new ShiLiHongBaoData.HongBaoPaiHang();
                item.roleID = info.roleID;
                item.roleName = info.roleName;
                item.value1 = info.sendValue;
                item.value2 = info.sendTimes;
                item.rank = info.sendValue;
                item.roleIcon = info.roleIcon;
                item.headIcon = info.roleHead;
                item.headframeIcon = info.roleHeadFrame;
                if (item.roleID == ALDAREX.GameDataMgr.playerData.ID)
                {
                    data.myValue2 = item.value2;
                    data.myValue1 = item.value1;
                }
                data.hongBaoPaiHangList.Add(item);
            }
        }
        // The title and the event are set whatever the code, so a failed request still shows an
        // empty list under this title.
        data.paiHangBiaoTi = JSUtil.FormatUIString(60095, new object[0]);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_FAHONGBAOPAIHANG"));
    }

    public void ReqQiangHongBaoPaiHang()
    {
        Request12241 request = new Request12241();
        JsClient.instance.Request("12241", request);
    }

    /// <summary>
    /// Same flow as faHongBaoPaiHang, but it reads robLuckyMoneyRankList, with value1 holding
    /// robValue and value2 holding robTimes.
    /// </summary>
    public void qiangHongBaoPaiHang(ServerMessage serverMsg)
    {
        ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
        data.hongBaoPaiHangList.Clear();
        // Reset for the same reason as in faHongBaoPaiHang: a player missing from the list should
        // read as zero.
        data.myValue2 = 0u;
        data.myValue1 = 0u;
        if (serverMsg.code == 0u && serverMsg.msgBody != null)
        {
            Response12241 response = (Response12241)serverMsg.msgBody;
            for (int i = 0; i < response.robLuckyMoneyRankList.Length; i++)
            {
                var info = response.robLuckyMoneyRankList[i];
                ShiLiHongBaoData.HongBaoPaiHang item = new ShiLiHongBaoData.HongBaoPaiHang();
                item.roleID = info.roleID;
                item.roleName = info.roleName;
                item.value1 = info.robValue;
                item.value2 = info.robTimes;
                item.rank = info.robValue;
                item.roleIcon = info.roleIcon;
                item.headIcon = info.roleHead;
                item.headframeIcon = info.roleHeadFrame;
                if (item.roleID == ALDAREX.GameDataMgr.playerData.ID)
                {
                    data.myValue2 = item.value2;
                    data.myValue1 = item.value1;
                }
                data.hongBaoPaiHangList.Add(item);
            }
        }
        data.paiHangBiaoTi = JSUtil.FormatUIString(60096, new object[0]);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_QIANGHONGBAOPAIHANG"));
    }

    /// <summary>
    /// Updates entries of luckyMondyList in place when their luckyUID matches. A push for a UID not
    /// in the list changes nothing and adds no entry, but the event is still dispatched.
    /// </summary>
    public void pushFaHongBao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            Push12182 push = (Push12182)serverMsg.msgBody;
            var list = ALDAREX.GameDataMgr.shiLiHongBaoData.luckyMondyList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].luckyUID == push.luckyMoneyInfo.luckyUID)
                {
                    list[i].getNum = push.luckyMoneyInfo.getNum;
                    list[i].luckyID = push.luckyMoneyInfo.luckyID;
                    list[i].luckyUID = push.luckyMoneyInfo.luckyUID;
                    list[i].sendName = push.luckyMoneyInfo.sendName;
                    list[i].state = push.luckyMoneyInfo.state;
                }
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_QIANGHONGBAO"));
        }
    }

    /// <summary>
    /// Also called after a claim and from the null-list branch of gongHuiPaiHang, so the list gets
    /// refreshed from those flows.
    /// </summary>
    public void ReqQingQiuHongBao()
    {
        Request12225 request = new Request12225();
        JsClient.instance.Request("12225", request);
    }

    /// <summary>
    /// On success the whole gongHuiHongBaoXinXi list is replaced, then the notify indicator is
    /// recomputed from GetRedBagHint.
    /// </summary>
    public void qingQiuHongBao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
            data.gongHuiHongBaoXinXi.Clear();
            Response12225 response = (Response12225)serverMsg.msgBody;
            for (int i = 0; i < response.luckyMoneyList.Length; i++)
            {
                data.gongHuiHongBaoXinXi.Add(response.luckyMoneyList[i]);
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_SHETUANHONGBAO"));
            ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_HONGBAO, data.GetRedBagHint(), 0);
            return;
        }
        // This code dispatches the same event as success, but with the code attached as an
        // argument so listeners can tell the two apart. Any other failure code does nothing.
        if (serverMsg.code == 3742u)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_SHETUANHONGBAO", serverMsg.code));
        }
    }

    public void ReqLingQuHongBao(string id)
    {
        Request12227 request = new Request12227();
        request.luckyUID = id;
        JsClient.instance.Request("12227", request);
    }

    /// <summary>
    /// Stores the granted item ID and count for the view, dispatches the event, then sends
    /// ReqQingQiuHongBao again so gongHuiHongBaoXinXi reflects the state after claiming.
    /// </summary>
    public void lingQuHongBao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            Response12227 response = (Response12227)serverMsg.msgBody;
            ALDAREX.GameDataMgr.shiLiHongBaoData.SheTuanItemID = response.itemID;
            ALDAREX.GameDataMgr.shiLiHongBaoData.SheTuanItemNum = response.itemNum;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_LINGQUSHETUAN"));
            ReqQingQiuHongBao();
        }
    }

    public void ReqFaHongBao(uint id)
    {
        Request12229 request = new Request12229();
        request.luckyID = id;
        JsClient.instance.Request("12229", request);
    }

    public void faHongBao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            // The response does not need to echo the luckyID, because it is recovered from the
            // request that was sent.
            Request12229 request = (Request12229)serverMsg.self;
            uint luckyID = request.luckyID;
            JSCLuckyMoneyCfg cfg = CfgMgr.Instance.GetLuckyMoneyCfg((int)luckyID);
            // sendTimes is counted up locally here. A later huoQuFaHongBaoXinXi response
            // overwrites it with the server's count.
            ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes++;
            List<PropUnit> rewards = new List<PropUnit>();
            // giveNum sets how many of the three fixed reward slots are used. For example, giveNum
            // 2 adds slots 1 and 2, and giveNum 0 leaves the list empty.
            if (cfg.giveNum >= 1)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)cfg.giveItemID_1;
                prop.num = (uint)cfg.giveItemNum_1;
                rewards.Add(prop);
            }
            if (cfg.giveNum >= 2)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)cfg.giveItemID_2;
                prop.num = (uint)cfg.giveItemNum_2;
                rewards.Add(prop);
            }
            if (cfg.giveNum >= 3)
            {
                PropUnit prop = new PropUnit();
                prop.id = (uint)cfg.giveItemID_3;
                prop.num = (uint)cfg.giveItemNum_3;
                rewards.Add(prop);
            }
            // The list is handed over even when it is empty, and the rewards face is opened after
            // the list is added.
            ALDAREX.GameDataMgr.propData.AddRewardsList(rewards);
            ALDAREX.FaceCenter.OpenRewardsFace(new object[0]);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_FAHONGBAO"));
        }
    }

    public void ReqHuoQuFaHongBaoXinXi()
    {
        Request12231 request = new Request12231();
        JsClient.instance.Request("12231", request);
    }

    /// <summary>
    /// Sets sendTimes from the server and reuses the same event that faHongBao dispatches, so one
    /// listener covers both.
    /// </summary>
    public void huoQuFaHongBaoXinXi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            Response12231 response = (Response12231)serverMsg.msgBody;
            ALDAREX.GameDataMgr.shiLiHongBaoData.sendTimes = response.sendTimes;
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_FAHONGBAO"));
        }
    }

    public void ReqQiangHongBao(string id)
    {
        Request12235 request = new Request12235();
        request.luckyUID = id;
        JsClient.instance.Request("12235", request);
    }

    /// <summary>
    /// Applies the grab locally instead of fetching the lists again. The matching luckyMondyList
    /// entry gets state 1 and one more getNum, the new record is added to luckyMoneyGetList, and
    /// getTimes rises by one.
    /// </summary>
    public void qiangHongBao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0u)
        {
            ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
            // The grabbed UID comes from the original request in serverMsg.self.
            Request12235 request = (Request12235)serverMsg.self;
            for (int i = 0; i < data.luckyMondyList.Count; i++)
            {
                if (data.luckyMondyList[i].luckyUID == request.luckyUID)
                {
                    data.luckyMondyList[i].state = 1u;
                    data.luckyMondyList[i].getNum++;
                }
            }
            Response12235 response = (Response12235)serverMsg.msgBody;
            data.SheTuanItemID = response.itemID;
            data.SheTuanItemNum = response.itemNum;
            // Copies the record field by field into the element type that luckyMoneyGetList
            // stores, so that huoQuLingQuXinXi and this method fill the same list.
            Response12233.LuckyMoneyGetInfo getInfo = new Response12233.LuckyMoneyGetInfo();
            getInfo.getRoleName = response.luckyMoneyGetInfo.getRoleName;
            getInfo.getValue = response.luckyMoneyGetInfo.getValue;
            getInfo.luckyID = response.luckyMoneyGetInfo.luckyID;
            getInfo.getRoleID = response.luckyMoneyGetInfo.getRoleID;
            getInfo.sendRoleID = response.luckyMoneyGetInfo.sendRoleID;
            getInfo.sendRoleName = response.luckyMoneyGetInfo.sendRoleName;
            // Inserting at index 0 keeps the newest record first. When the list is empty, Add
            // gives the same single-item result.
            if (data.luckyMoneyGetList.Count > 0)
            {
                data.luckyMoneyGetList.Insert(0, getInfo);
            }
            else
            {
                data.luckyMoneyGetList.Add(getInfo);
            }
            data.getTimes++;
            // Two events fire, so the views for the granted item and for the grab list both
            // refresh.
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_LINGQUSHETUAN"));
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_QIANGHONGBAO"));
        }
    }

    public void ReqHuoQuLingQuXinXi()
    {
        Request12233 request = new Request12233();
        JsClient.instance.Request("12233", request);
    }

    /// <summary>
    /// Unlike most handlers, the event and the notify refresh run even on failure, and then both
    /// lists stay as they were.
    /// </summary>
    public void huoQuLingQuXinXi(ServerMessage serverMsg)
    {
        ShiLiHongBaoData data = ALDAREX.GameDataMgr.shiLiHongBaoData;
        if (serverMsg.code == 0u)
        {
            // On success both lists are cleared and refilled, and a null array leaves its list
            // empty. The local additions made by qiangHongBao are replaced by the server's data.
            data.luckyMoneyGetList.Clear();
            data.luckyMondyList.Clear();
            Response12233 response = (Response12233)serverMsg.msgBody;
            data.getTimes = response.getTimes;
            if (response.luckyMoneyGetList != null)
            {
                for (int i = 0; i < response.luckyMoneyGetList.Length; i++)
                {
                    data.luckyMoneyGetList.Add(response.luckyMoneyGetList[i]);
                }
            }
            if (response.luckyMoneyList != null)
            {
                for (int i = 0; i < response.luckyMoneyList.Length; i++)
                {
                    data.luckyMondyList.Add(response.luckyMoneyList[i]);
                }
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_SLHB_QIANGHONGBAO"));
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_HONGBAO, data.GetRedBagHint(), 0);
    }
}
