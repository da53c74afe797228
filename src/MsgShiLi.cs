/*
 * Every request goes out through JsClient.instance.Request under its numbered code, and its reply
 * reaches the matching Res method only after Init has registered it. Each reply handler checks the
 * result code first. It then reads either the response body or, where the reply only confirms, the
 * request echoed in serverMsg.self, so what it stores is what the player sent. Replies that change
 * membership or applications do not patch the member list; they call ReqChenYuanXinXi again, and
 * that reply rebuilds the list and recomputes myZhiWei. The position in myZhiWei gates both the
 * daily welfare notice and the applications notice.
 */
using System;
using System.Collections.Generic;
using CEvent;

/// <summary>
/// Client-side handler for the guild (shili) protocol 12179-12271 and the guild boss raid
/// 13001/13003: sends the requests and folds the replies into GameDataMgr.shiLiData and
/// GameDataMgr.shiliFubenData, then raises the events the guild screens listen for.
/// </summary>
public class MsgShiLi
{
    /// <summary>
    /// Created on first use of Instance and kept in this static field; Init registers this one
    /// object's methods as the listeners.
    /// </summary>
    protected static MsgShiLi _instance;

    public static MsgShiLi Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgShiLi();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Must run before any request is sent, or its reply has no listener. Codes 12209 to 12215
    /// share ResChengYuanBianDong because each of them only needs the member list fetched again.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("12179", Res12179);
        JsClient.instance.AddEventListener("12181", ResChuangJie);
        JsClient.instance.AddEventListener("12183", ResJiaRu);
        JsClient.instance.AddEventListener("12185", ResShenQingJiaRu);
        JsClient.instance.AddEventListener("12187", ResSouSuoJiaRu);
        JsClient.instance.AddEventListener("12189", ResChenYuanXinXi);
        JsClient.instance.AddEventListener("12191", ResTuiChuShiLi);
        JsClient.instance.AddEventListener("12193", ResQuXiaoShengQing);
        JsClient.instance.AddEventListener("12195", ResXiuGaiGongGao);
        JsClient.instance.AddEventListener("12197", ResKuaiSuJiaRu);
        JsClient.instance.AddEventListener("12199", ResSheZhiTiaoJian);
        JsClient.instance.AddEventListener("12201", ResTongYiRuHui);
        JsClient.instance.AddEventListener("12203", ResHuoQuShengQing);
        JsClient.instance.AddEventListener("12205", ResJuJueRuHui);
        JsClient.instance.AddEventListener("12207", ResYiJieJuJue);
        JsClient.instance.AddEventListener("12209", ResChengYuanBianDong);
        JsClient.instance.AddEventListener("12211", ResChengYuanBianDong);
        JsClient.instance.AddEventListener("12213", ResChengYuanBianDong);
        JsClient.instance.AddEventListener("12215", ResChengYuanBianDong);
        // 12216 and 12184 are pushes the server sends unasked, so no Req method here sends them.
        JsClient.instance.AddEventListener("12216", PushHongDian);
        JsClient.instance.AddEventListener("12184", PushChangeSLName);
        JsClient.instance.AddEventListener("12245", ResHuoQuJiBai);
        JsClient.instance.AddEventListener("12247", ResJiBai);
        JsClient.instance.AddEventListener("12249", ResLingQuBaoXiang);
        JsClient.instance.AddEventListener("12251", ResShiLiShiJie);
        JsClient.instance.AddEventListener("12257", ResDailyAward);
        JsClient.instance.AddEventListener("12261", ResQqQunXiuGai);
        JsClient.instance.AddEventListener("12265", ResShiliBuild);
        JsClient.instance.AddEventListener("12267", ResShiliScience);
        JsClient.instance.AddEventListener("12269", ResChangeSLName);
        JsClient.instance.AddEventListener("12271", ResUnionTodayInfo);
        JsClient.instance.AddEventListener("13001", ResBossFaceInfo);
        JsClient.instance.AddEventListener("13003", ResBOSSRest);
    }

    /// <summary>
    /// True only for code 0 with a body present. Handlers that read only the echoed request in
    /// serverMsg.self check the code alone, so a success without a body still takes effect there.
    /// </summary>
    static bool IsOk(ServerMessage serverMsg)
    {
        return serverMsg.code == 0 && serverMsg.hasMsgbody && serverMsg.msgBody != null;
    }

    /// <summary>
    /// Events carry no data; listeners read the updated fields from GameDataMgr.
    /// </summary>
    static void Dispatch(string ev)
    {
        ZEventCenter.DispatchEvent(new ZEvent(ev));
    }

    #region 势力信息
    /// <summary>
    /// Asks for the player's union id, name and chat group id (sent when the chat group id is missing).
    /// </summary>
    public void Req12179()
    {
        JsClient.instance.Request("12179", new Request12179());
    }

    public void Res12179(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12179 resp = (Response12179)serverMsg.msgBody;
        // Only playerData is set here; shiLiData is left for the 12189 reply.
        ALDAREX.GameDataMgr.playerData.UnionID = resp.unionID;
        ALDAREX.GameDataMgr.playerData.UnionName = resp.unionName;
        ALDAREX.GameDataMgr.playerData.unionChatId = resp.groupId;
    }

    public void ReqChenYuanXinXi()
    {
        JsClient.instance.Request("12189", new Request12189());
    }

    /// <summary>
    /// Full union record: the members give the player's own position, the buildings their levels.
    /// </summary>
    public void ResChenYuanXinXi(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12189 resp = (Response12189)serverMsg.msgBody;
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        data.unionID = resp.unionID;
        data.unionName = resp.unionName;
        data.banner = resp.banner;
        data.unionExp = resp.unionExp;
        data.unionLv = resp.unionLv;
        data.unionNum = resp.unionNum;
        data.announcement = resp.announcement;
        data.unionRank = resp.unionRank;
        data.qqQun = resp.qqGroupID;
        data.weiXin = resp.wechatID;
        data.unionContributeValue = resp.contribution;
        data.unionRewardNotify = resp.privilegeBox;
        data.ChangeNameNum = (int)resp.haveRenamed;
        // The list is rebuilt from scratch and myZhiWei reset to 0, so a player absent from
        // memberInfoList ends with position 0 rather than a stale one.
        data.chenYuanXinXiList.Clear();
        data.myZhiWei = 0;
        if (resp.memberInfoList != null)
        {
            for (int i = 0; i < resp.memberInfoList.Length; i++)
            {
                data.chenYuanXinXiList.Add(resp.memberInfoList[i]);
                if (resp.memberInfoList[i].roleID == ALDAREX.GameDataMgr.playerData.ID)
                {
                    data.myZhiWei = resp.memberInfoList[i].position;
                }
            }
        }
        // Sorting runs after the whole list is in, and also runs when memberInfoList was null and
        // the list is empty.
        data.chengYuanPaiXu();
        if (resp.unionBuild != null)
        {
            for (int i = 0; i < resp.unionBuild.Length; i++)
            {
                // A building seen for the first time gets a zeroed entry, so UpdateBuildList
                // always has an entry for that id; buildings missing from the reply keep their old
                // entries.
                if (data.buildList.Find(p => p.id == resp.unionBuild[i].id) == null)
                {
                    data.buildList.Add(new ShiliScienceInfo(resp.unionBuild[i].id, 0, 0));
                }
                data.UpdateBuildList(resp.unionBuild[i].id, resp.unionBuild[i].lv);
            }
        }
        ALDAREX.GameDataMgr.playerData.UnionID = resp.unionID;
        ALDAREX.GameDataMgr.playerData.UnionName = resp.unionName;
        // The welfare notice is on when the position is not 3 and privilegeBox is 0: position 1
        // with privilegeBox 0 turns it on, and position 3 always turns it off. ResDailyAward sets
        // unionRewardNotify to 1, which keeps it off until a refresh brings privilegeBox 0 again.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_DALIYREWARD, data.myZhiWei != 3 && data.unionRewardNotify == 0, 0);
        Dispatch("EV_SHILI_CHENGYUAN");
        Dispatch("EV_SHILI_UPDATAXINXI");
    }

    public void ReqShiLiShiJie()
    {
        JsClient.instance.Request("12251", new Request12251());
    }

    public void ResShiLiShiJie(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12251 resp = (Response12251)serverMsg.msgBody;
        // Replaced, not merged: a reply with no eventList leaves the list empty.
        ALDAREX.GameDataMgr.shiLiData.shiJieLieBiao.Clear();
        if (resp.eventList != null)
        {
            ALDAREX.GameDataMgr.shiLiData.shiJieLieBiao.AddRange(resp.eventList);
        }
        Dispatch("EV_SHILI_UPDATA_SHIJIAN");
    }

    public void ReqUnionTodayInfo()
    {
        JsClient.instance.Request("12271", new Request12271());
    }

    public void ResUnionTodayInfo(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12271 resp = (Response12271)serverMsg.msgBody;
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        // Earlier rows are cleared first, so a null rankList leaves no rows. The reply's worship,
        // attackOreNum, miningValue and inspiredValue become the four today fields.
        data.ClearTodayInfo();
        if (resp.rankList != null)
        {
            for (int i = 0; i < resp.rankList.Length; i++)
            {
                UnionTodayData info = new UnionTodayData();
                info.roleID = resp.rankList[i].roleID;
                info.contribution_Today = resp.rankList[i].worship;
                info.AttEnemyCount_Today = resp.rankList[i].attackOreNum;
                info.coalNum_Today = resp.rankList[i].miningValue;
                info.incentiveCount_Today = resp.rankList[i].inspiredValue;
                data.AddTodayInfo(info);
            }
        }
        Dispatch("EV_UNIONTODAYACTIVITYINFO");
    }
    #endregion

    #region 创建 加入 退出
    public void ReqChuangJie(string unionName, string banner, uint enterType, string groupId)
    {
        Request12181 req = new Request12181();
        req.unionName = unionName;
        req.banner = banner;
        req.enterType = enterType;
        req.groupId = groupId;
        JsClient.instance.Request("12181", req);
    }

    /// <summary>
    /// The union id itself arrives in the player push; the new union screen loads the rest.
    /// </summary>
    public void ResChuangJie(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        // The reply body is not read; the name and chat group come from the request echoed in
        // serverMsg.self, that is, the values the player sent.
        Request12181 req = (Request12181)serverMsg.self;
        ALDAREX.GameDataMgr.playerData.UnionName = req.unionName;
        ALDAREX.GameDataMgr.playerData.unionChatId = req.groupId;
        EnterUnion();
    }

    public void ReqJiaRu(uint curPage)
    {
        Request12183 req = new Request12183();
        req.curPage = curPage;
        JsClient.instance.Request("12183", req);
    }

    /// <summary>
    /// Pages are appended; curPage moves on to the next page until maxPage is reached.
    /// </summary>
    public void ResJiaRu(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12183 resp = (Response12183)serverMsg.msgBody;
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        data.maxPage = resp.maxPage;
        // Example: curPage 2 of 5 stores 3 for the next request. curPage 5 of 5 stays 5, so a
        // request with the stored value fetches the last page again, and the Exists check below
        // skips its unions.
        data.curPage = resp.curPage < resp.maxPage ? resp.curPage + 1 : resp.curPage;
        if (resp.unionList != null)
        {
            for (int i = 0; i < resp.unionList.Length; i++)
            {
                uint id = resp.unionList[i].unionID;
                if (!data.unionList.Exists(p => p.unionID == id))
                {
                    data.unionList.Add(resp.unionList[i]);
                }
            }
        }
        Dispatch("EV_SHILI_JIARULIEBIAO");
    }

    public void ReqsouSuoJiaRu(string unionName)
    {
        Request12187 req = new Request12187();
        req.unionName = unionName;
        JsClient.instance.Request("12187", req);
    }

    public void ResSouSuoJiaRu(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12187 resp = (Response12187)serverMsg.msgBody;
        // Search results replace the previous ones and are kept apart from unionList.
        ALDAREX.GameDataMgr.shiLiData.chaZhaoList.Clear();
        if (resp.unionList != null)
        {
            ALDAREX.GameDataMgr.shiLiData.chaZhaoList.AddRange(resp.unionList);
        }
        Dispatch("EV_SHILI_UPDATA_CHAZHAO");
    }

    public void ReqShenQingJiaRu(uint unionID, string groupId)
    {
        Request12185 req = new Request12185();
        req.unionID = unionID;
        req.groupId = groupId;
        JsClient.instance.Request("12185", req);
    }

    /// <summary>
    /// enterType 0 is a union anyone may join: the player is in at once. Otherwise the
    /// application is pending.
    /// </summary>
    public void ResShenQingJiaRu(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12185 resp = (Response12185)serverMsg.msgBody;
        Request12185 req = (Request12185)serverMsg.self;
        // enterType is read from the reply, while the union id and group id are taken from the
        // echoed request.
        if (resp.enterType == 0)
        {
            ALDAREX.GameDataMgr.playerData.UnionID = req.unionID;
            ALDAREX.GameDataMgr.playerData.unionChatId = req.groupId;
            EnterUnion();
            return;
        }
        // applyState 1 marks the union as applied for in both lists; ResQuXiaoShengQing sets it
        // back to 0.
        SetApplyState(req.unionID, 1);
    }

    public void ReqQuXiaoShengQing(uint unionID)
    {
        Request12193 req = new Request12193();
        req.unionID = unionID;
        JsClient.instance.Request("12193", req);
    }

    public void ResQuXiaoShengQing(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        SetApplyState(((Request12193)serverMsg.self).unionID, 0);
    }

    void SetApplyState(uint unionID, uint applyState)
    {
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        // Every entry with the id is changed in both lists, and both events fire even when no
        // entry matched.
        for (int i = 0; i < data.unionList.Count; i++)
        {
            if (data.unionList[i].unionID == unionID) data.unionList[i].applyState = applyState;
        }
        for (int i = 0; i < data.chaZhaoList.Count; i++)
        {
            if (data.chaZhaoList[i].unionID == unionID) data.chaZhaoList[i].applyState = applyState;
        }
        Dispatch("EV_SHILI_JIARULIEBIAO");
        Dispatch("EV_SHILI_UPDATA_CHAZHAO");
    }

    public void ReqKuaiSuJiaRu()
    {
        JsClient.instance.Request("12197", new Request12197());
    }

    public void ResKuaiSuJiaRu(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12197 resp = (Response12197)serverMsg.msgBody;
        // The server chooses the union, so its id and chat group are read from the reply rather
        // than from a request.
        ALDAREX.GameDataMgr.playerData.UnionID = resp.unionID;
        ALDAREX.GameDataMgr.playerData.unionChatId = resp.groupId;
        EnterUnion();
    }

    /// <summary>
    /// Leaves the join screens for the union's own screen, which asks for the member list.
    /// </summary>
    void EnterUnion()
    {
        ALDAREX.FaceCenter.CloseShiLiChaZhao();
        ALDAREX.FaceCenter.CloseShiLi(true);
        ALDAREX.FaceCenter.OpenShiLiJieZhu();
    }

    public void ReqTuiChuShiLi(uint unionID)
    {
        Request12191 req = new Request12191();
        req.unionID = unionID;
        JsClient.instance.Request("12191", req);
    }

    public void ResTuiChuShiLi(ServerMessage serverMsg)
    {
        // Only the code is checked. The union screens close before the ids are cleared; UnionID 0
        // and an empty name mark the player as outside any union.
        if (serverMsg.code != 0) return;
        ALDAREX.FaceCenter.CloseYongYouShiLi();
        ALDAREX.FaceCenter.CloseShiLiJieZhu();
        ALDAREX.GameDataMgr.playerData.UnionID = 0;
        ALDAREX.GameDataMgr.playerData.UnionName = "";
        ALDAREX.GameDataMgr.shiLiData.OnFinish();
    }

    public void PushChangeSLName(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Push12184 push = (Push12184)serverMsg.msgBody;
        // Both copies of the name, in shiLiData and playerData, are updated so that neither keeps
        // the old one.
        ALDAREX.GameDataMgr.shiLiData.unionName = push.newUnionName;
        ALDAREX.GameDataMgr.playerData.UnionName = push.newUnionName;
        Dispatch("EV_SHILI_CHANGESLNAME");
        Dispatch("EV_SHILI_CHENGYUAN");
    }

    public void ReqChangeSLName(string newUnionName, string banner, uint enterType)
    {
        Request12269 req = new Request12269();
        req.newUnionName = newUnionName;
        req.banner = banner;
        req.enterType = enterType;
        JsClient.instance.Request("12269", req);
    }

    public void ResChangeSLName(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        // The counter rises at once, and the 12189 reply requested next then overwrites
        // ChangeNameNum with haveRenamed from the server.
        ALDAREX.GameDataMgr.shiLiData.ChangeNameNum++;
        ReqChenYuanXinXi();
    }
    #endregion

    #region 管理
    public void ReqXiuGaiGongGao(string announcement)
    {
        Request12195 req = new Request12195();
        req.announcement = announcement;
        JsClient.instance.Request("12195", req);
    }

    public void ResXiuGaiGongGao(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        // The text saved is the one sent in the request, since the reply body is not read.
        ALDAREX.GameDataMgr.shiLiData.announcement = ((Request12195)serverMsg.self).announcement;
        ALDAREX.FaceCenter.CloseShiLiGongGaoXiuGai();
        Dispatch("EV_SHILI_CHENGYUANGONGGAO");
    }

    /// <summary>
    /// The chat group number is sent as chatID with type 1 (the only group the screens edit).
    /// </summary>
    public void ReqQqQunXiuGai(string chatID)
    {
        Request12261 req = new Request12261();
        req.chatID = chatID;
        req.type = 1;
        JsClient.instance.Request("12261", req);
    }

    public void ResQqQunXiuGai(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        // The chatID that was sent goes into qqQun, the same field ResChenYuanXinXi fills from
        // qqGroupID.
        ALDAREX.GameDataMgr.shiLiData.qqQun = ((Request12261)serverMsg.self).chatID;
        ALDAREX.FaceCenter.CloseShiLiGongGaoXiuGai();
        Dispatch("EV_SHILI_UPDATAXINXI");
    }

    public void ReqSheZhiTiaoJian(uint enterType, uint enterLv)
    {
        Request12199 req = new Request12199();
        req.enterType = enterType;
        req.enterLv = enterLv;
        JsClient.instance.Request("12199", req);
    }

    public void ResSheZhiTiaoJian(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        Request12199 req = (Request12199)serverMsg.self;
        // Stored from the request; ResHuoQuShengQing later reloads the same two fields from the
        // server.
        ALDAREX.GameDataMgr.shiLiData.enterType = req.enterType;
        ALDAREX.GameDataMgr.shiLiData.enterLv = req.enterLv;
        ALDAREX.FaceCenter.CloseShiLiRuHuiQuanXian();
    }

    public void ReqHuoQuShengQing()
    {
        JsClient.instance.Request("12203", new Request12203());
    }

    public void ResHuoQuShengQing(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12203 resp = (Response12203)serverMsg.msgBody;
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        // The entry rules come with the applications. The list is replaced, so an empty reply
        // clears it.
        data.enterType = resp.enterType;
        data.enterLv = resp.enterLv;
        data.shengQingLieBiao.Clear();
        if (resp.applyInfoList != null)
        {
            data.shengQingLieBiao.AddRange(resp.applyInfoList);
        }
        ShengQingChanged();
    }

    void ShengQingChanged()
    {
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        // Example: two applications at position 1 turn the notice on, while an empty list or
        // position 3 turns it off. Every change to the application list ends here.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_SHENGQINGJIARU, data.shengQingLieBiao.Count > 0 && data.myZhiWei != 3, 0);
        Dispatch("EV_SHELI_SHENGQINGJIEMIAN");
    }

    public void ReqTongYiRuHui(uint applyRoleID)
    {
        Request12201 req = new Request12201();
        req.applyRoleID = applyRoleID;
        JsClient.instance.Request("12201", req);
    }

    public void ResTongYiRuHui(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        uint id = ((Request12201)serverMsg.self).applyRoleID;
        // RemoveAll drops every application with that role id. The member list is then fetched
        // again because the applicant has become a member.
        ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao.RemoveAll(p => p.roleID == id);
        ShengQingChanged();
        ReqChenYuanXinXi();
    }

    public void ReqJuJueRuHui(uint applyRoleID)
    {
        Request12205 req = new Request12205();
        req.applyRoleID = applyRoleID;
        JsClient.instance.Request("12205", req);
    }

    public void ResJuJueRuHui(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        uint id = ((Request12205)serverMsg.self).applyRoleID;
        // Unlike accepting, no member refetch follows, because the member list is unchanged.
        ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao.RemoveAll(p => p.roleID == id);
        ShengQingChanged();
    }

    public void ReqYiJieJuJue()
    {
        JsClient.instance.Request("12207", new Request12207());
    }

    public void ResYiJieJuJue(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0) return;
        // Every application is rejected at once, so the list is emptied locally without a fetch.
        ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao.Clear();
        ShengQingChanged();
    }

    /// <summary>
    /// The red-dot push carries no fields: officers fetch the applications, which set the notice.
    /// </summary>
    public void PushHongDian(ServerMessage serverMsg)
    {
        // Positions other than 1 and 2 ignore the push, including the 0 left when the player was
        // not in the last member list.
        uint zhiWei = ALDAREX.GameDataMgr.shiLiData.myZhiWei;
        if (zhiWei == 1 || zhiWei == 2)
        {
            ReqHuoQuShengQing();
        }
    }

    public void ReqtiChuGongHui(uint memberRoleID)
    {
        Request12209 req = new Request12209();
        req.memberRoleID = memberRoleID;
        JsClient.instance.Request("12209", req);
    }

    public void ReqTiShengZhangLao(uint memberRoleID)
    {
        Request12211 req = new Request12211();
        req.memberRoleID = memberRoleID;
        JsClient.instance.Request("12211", req);
    }

    public void ReqBianWeiHuiYuan(uint memberRoleID)
    {
        Request12213 req = new Request12213();
        req.memberRoleID = memberRoleID;
        JsClient.instance.Request("12213", req);
    }

    public void ReqZhuanRangHuiZhang(uint memberRoleID)
    {
        Request12215 req = new Request12215();
        req.memberRoleID = memberRoleID;
        JsClient.instance.Request("12215", req);
    }

    /// <summary>
    /// Expel, promote, demote and hand-over all change the member list, which is asked for again.
    /// </summary>
    public void ResChengYuanBianDong(ServerMessage serverMsg)
    {
        // On failure the member list stays as it was and nothing is dispatched.
        if (serverMsg.code != 0) return;
        ReqChenYuanXinXi();
    }
    #endregion

    #region 建设 科技
    public void ReqShiliBuild(uint unionSkill)
    {
        Request12265 req = new Request12265();
        req.unionSkill = unionSkill;
        JsClient.instance.Request("12265", req);
    }

    public void ResShiliBuild(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12265 resp = (Response12265)serverMsg.msgBody;
        // The reply supplies the new contribution total and the building's level.
        ALDAREX.GameDataMgr.shiLiData.unionContributeValue = resp.contribution;
        ALDAREX.GameDataMgr.shiLiData.UpdateBuildList(resp.unionSkill, resp.lv);
        Dispatch("EV_SHILI_UPDATABUILD");
    }

    /// <summary>
    /// isExchange 1 spends contribution, 2 pays the shortfall in gold.
    /// </summary>
    public void ReqShiliScience(uint unionSkill, uint isExchange)
    {
        Request12267 req = new Request12267();
        req.unionSkill = unionSkill;
        req.isExchange = isExchange;
        JsClient.instance.Request("12267", req);
    }

    public void ResShiliScience(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12267 resp = (Response12267)serverMsg.msgBody;
        // Science keeps its own total, contributeCoin, separate from the building contribution.
        ALDAREX.GameDataMgr.shiLiData.scienceContributeValue = resp.contributeCoin;
        ALDAREX.GameDataMgr.shiLiData.UpdateScienceList(resp.unionSkill, resp.lv);
        Dispatch("EV_SHILI_UPDATASCIENCE");
    }
    #endregion

    #region 祭拜 宝箱 福利
    public void ReqHuoQuJiBai()
    {
        JsClient.instance.Request("12245", new Request12245());
    }

    public void ResHuoQuJiBai(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        // The reply object is stored as it is; ResJiBai later changes its counters in place.
        ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi = (Response12245)serverMsg.msgBody;
        Dispatch("EV_SHILI_UPDATA_JIBAI");
    }

    /// <summary>
    /// worshipID 1, 2 and 3 are the low, middle and high worship of UnionWorship config 1 to 3.
    /// </summary>
    public void ReqJiBai(uint worshipID)
    {
        Request12247 req = new Request12247();
        req.worshipID = worshipID;
        JsClient.instance.Request("12247", req);
    }

    /// <summary>
    /// Counts the worship in the day's tally, adds its activity and lists what it gave for the
    /// float tips.
    /// </summary>
    public void ResJiBai(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12247 resp = (Response12247)serverMsg.msgBody;
        // The worship id comes from the request; the reply is read only for contribution.
        uint worshipID = ((Request12247)serverMsg.self).worshipID;
        ShiLiData data = ALDAREX.GameDataMgr.shiLiData;
        // jiBaiXingXi must have been loaded by ResHuoQuJiBai before a worship reply arrives, or
        // the counter update below has no object to change.
        Response12245 info = data.jiBaiXingXi;
        // An id outside 1 to 3 bumps no counter but still looks up its config.
        if (worshipID == 1) info.isLowWorship++;
        else if (worshipID == 2) info.isMiddleWorship++;
        else if (worshipID == 3) info.isHighWorship++;
        JSCUnionWorshipCfg cfg = CfgMgr.Instance.GetUnionWorshipCfg((int)worshipID);
        // The tips list is made fresh on each worship. Example: a config with addExp 10 and
        // addActive 5 yields "+10" then "+5" and raises activeValue by 5; a missing config adds
        // nothing and leaves the list empty.
        data.tiShiList = new List<string>();
        if (cfg != null)
        {
            info.activeValue += (uint)cfg.addActive;
            if (cfg.addExp > 0) data.tiShiList.Add("+" + cfg.addExp);
            if (cfg.addActive > 0) data.tiShiList.Add("+" + cfg.addActive);
        }
        ALDAREX.GameDataMgr.playerData.Contribute = resp.contribution;
        // dangQianJiBai records which worship was just made, for the listeners of the success
        // event.
        data.dangQianJiBai = (int)worshipID;
        Dispatch("EV_SHILI_UPDATA_JIBAI");
        Dispatch("EV_SHILI_JIBAICHENGGONG");
    }

    public void ReqLingQuBaoXiang(uint boxID)
    {
        Request12249 req = new Request12249();
        req.boxID = boxID;
        JsClient.instance.Request("12249", req);
    }

    public void ResLingQuBaoXiang(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12249 resp = (Response12249)serverMsg.msgBody;
        // The box's items replace the previous list, and the box rewards screen closes before the
        // event, so listeners see only this box's items.
        ALDAREX.GameDataMgr.shiLiData.jiBaiJiangLiList.Clear();
        if (resp.itemList != null)
        {
            ALDAREX.GameDataMgr.shiLiData.jiBaiJiangLiList.AddRange(resp.itemList);
        }
        ALDAREX.FaceCenter.CloseBoxRewardsFace();
        Dispatch("EV_SHILI_JIBAIFAJIANG");
    }

    public void ReqDailyAward()
    {
        JsClient.instance.Request("12257", new Request12257());
    }

    /// <summary>
    /// The day's welfare is taken: its items go to the rewards list that the rewards screen shows.
    /// </summary>
    public void ResDailyAward(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response12257 resp = (Response12257)serverMsg.msgBody;
        // Each itemID and itemNum pair becomes one PropUnit; a null itemList still passes an empty
        // list to AddRewardsList.
        List<PropUnit> list = new List<PropUnit>();
        if (resp.itemList != null)
        {
            for (int i = 0; i < resp.itemList.Length; i++)
            {
                PropUnit prop = new PropUnit();
                prop.id = resp.itemList[i].itemID;
                prop.num = resp.itemList[i].itemNum;
                list.Add(prop);
            }
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(list);
        // Marking the welfare as taken keeps the notice off; ResChenYuanXinXi turns it on again
        // only when privilegeBox comes back as 0.
        ALDAREX.GameDataMgr.shiLiData.unionRewardNotify = 1;
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_DALIYREWARD, false, 0);
        Dispatch("EV_SHILI_GETAWARD");
    }
    #endregion

    #region 势力副本
    public void ReqBossFaceInfo(uint bossID)
    {
        Request13001 req = new Request13001();
        req.bossID = bossID;
        JsClient.instance.Request("13001", req);
    }

    /// <summary>
    /// Asked for the current boss (curBossID), the reply names the boss now being fought, which
    /// becomes the current index; asked for an earlier boss, only that boss is updated.
    /// </summary>
    public void ResBossFaceInfo(ServerMessage serverMsg)
    {
        if (!IsOk(serverMsg)) return;
        Response13001 resp = (Response13001)serverMsg.msgBody;
        ShiliFubenData data = ALDAREX.GameDataMgr.shiliFubenData;
        // These three counts are stored even when the boss is unknown and the method returns
        // without an event.
        data.challengeTimes = resp.challengeTimes;
        data.ruleID = resp.ruleID;
        data.refreshBossTimes = resp.refreshBossTimes;
        ShiliBossUnit boss = data.GetShiliBossByID(resp.bossID);
        if (boss == null) return;
        // The request's bossID is compared before curBossID is overwritten. Example: asked for
        // curBossID 4 while boss 5 is being fought, the reply names 5, so curBossID becomes 5 and
        // both indexes take boss 5's index. Asking for boss 2 changes none of these.
        if (((Request13001)serverMsg.self).bossID == data.curBossID)
        {
            data.curBossID = resp.bossID;
            data.curMaxIndex = boss.index;
            data.curIndex = boss.index;
        }
        boss.state = resp.state;
        boss.pkUnionID = resp.pkUnionID;
        boss.pkUnionName = resp.pkUnionName;
        boss.pkUnionBanner = resp.pkUnionBanner;
        boss.pkUnionHp = ToLong(resp.pkUnionHp);
        boss.unionName = resp.unionName;
        boss.unionBanner = resp.unionBanner;
        boss.bossHp = ToLong(resp.unionBossHp);
        // The damage list and Myself are reset on every reply, so no entry from an earlier reply
        // survives.
        boss.hurtList.Clear();
        boss.Myself = new HurtChartsUnit();
        if (resp.hurtList != null)
        {
            for (int i = 0; i < resp.hurtList.Length; i++)
            {
                HurtChartsUnit hurt = new HurtChartsUnit();
                hurt.roleID = resp.hurtList[i].roleID;
                hurt.roleName = resp.hurtList[i].roleName;
                hurt.hurtValue = ToLong(resp.hurtList[i].hurtValue);
                boss.hurtList.Add(hurt);
            }
        }
        boss.HurtSort();
        Dispatch("EV_SHILIFUBEN_BOSSINFO");
    }

    /// <summary>
    /// HP and damage arrive as strings. TryParse leaves 0 for null, empty, non-numeric or
    /// out-of-range text, so such a value shows as 0 instead of throwing.
    /// </summary>
    static long ToLong(string value)
    {
        long result;
        long.TryParse(value, out result);
        return result;
    }

    public void ReqBOSSRest()
    {
        JsClient.instance.Request("13003", new Request13003());
    }

    public void ResBOSSRest(ServerMessage serverMsg)
    {
        // Only the code is checked; the reset screen closes before the listeners update.
        if (serverMsg.code != 0) return;
        ALDAREX.FaceCenter.CloseshiliFuBenResetFace();
        Dispatch("EV_SHILI_RESTBOSS");
    }
    #endregion
}
