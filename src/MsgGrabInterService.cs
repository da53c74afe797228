/*
 * Turns the cross-server mine-grabbing replies and pushes into updates of the shared
 * grabInterServiceData, plus topData for the union board, and then announces each change as a
 * ZEvent. Init must run before any reply arrives, since it binds every reply and push code to its
 * handler on JsClient. Each Req method only builds and sends a request. The matching Res method
 * runs later, when the reply comes, and ignores the reply unless code is 0. Mine details live in
 * areaInfoDic, keyed by location: reply 15105 replaces an entry whole, while pushes 15102 and
 * 15104 are dropped when their timeStamp is older than the stored one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CEvent;

/// <summary>
/// Singleton handler for the cross-server mine-grabbing messages. Replies and pushes update
/// ALDAREX.GameDataMgr.grabInterServiceData and are then announced through ZEventCenter.
/// </summary>
public class MsgGrabInterService
{
    #region 单例
    /// <summary>
    /// Created on the first read of Instance and reused for every later call.
    /// </summary>
    protected static MsgGrabInterService _instance = null;
    public static MsgGrabInterService Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgGrabInterService();
            }
            return _instance;
        }
    }
    #endregion

    /// <summary>
    /// Binds ten reply codes, the odd ones from 15101 to 15119, and five push codes, the even ones
    /// from 15102 to 15110, each to its handler.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("15101", Res15101);
        JsClient.instance.AddEventListener("15103", Res15103);
        JsClient.instance.AddEventListener("15105", Res15105);
        JsClient.instance.AddEventListener("15107", Res15107);
        JsClient.instance.AddEventListener("15109", Res15109);
        JsClient.instance.AddEventListener("15111", Res15111);
        JsClient.instance.AddEventListener("15113", Res15113);
        JsClient.instance.AddEventListener("15115", Res15115);
        JsClient.instance.AddEventListener("15117", Res15117);
        JsClient.instance.AddEventListener("15119", Res15119);

        // Push handlers do not check serverMsg.code, so they act on every message that arrives
        // with these codes.
        JsClient.instance.AddEventListener("15102", Push_15102);
        JsClient.instance.AddEventListener("15104", Push_15104);
        JsClient.instance.AddEventListener("15106", Push_15106);
        JsClient.instance.AddEventListener("15108", Push_15108);
        JsClient.instance.AddEventListener("15110", Push_15110);
    }

    //--------- 请求和接受的方法 开始----------
    // 跨服抢矿 - 界面信息同步 15101  
    public void Req15101()
    {
        Request15101 req = new Request15101(); 
        JsClient.instance.Request("15101", req);
    }

    /// <summary>
    /// Copies the sync snapshot into grabInterServiceData. endAt and startAt are narrowed to int,
    /// and islocal is true only when isLocal equals 1.
    /// </summary>
    public void Res15101(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15101 res = (Response15101)serverMsg.msgBody;
            ALDAREX.GameDataMgr.grabInterServiceData.endTime = (int)res.endAt;
            ALDAREX.GameDataMgr.grabInterServiceData.startTime = (int)res.startAt;
            ALDAREX.GameDataMgr.grabInterServiceData.available = res.available;
            ALDAREX.GameDataMgr.grabInterServiceData.rank = res.rank;
            ALDAREX.GameDataMgr.grabInterServiceData.manors = res.manors;
            ALDAREX.GameDataMgr.grabInterServiceData.serverIDs = res.serverIDs;
            ALDAREX.GameDataMgr.grabInterServiceData.islocal = res.isLocal == 1;
            // Unlike Res15103, the areas built here are not stored. They go out only as the
            // event's payload, so a missing or empty areas array yields an empty list, never null.
            List<GrabInterServiceData.Area> areaList = new List<GrabInterServiceData.Area>();
            if (res.areas != null && res.areas.Length > 0)
            {
                for (int i = 0; i < res.areas.Length; i++)
                {
                    GrabInterServiceData.Area area = new GrabInterServiceData.Area();
                    area.areaID = res.areas[i].areaID;
                    area.location = res.areas[i].location;
                    area.unionID = res.areas[i].unionID;
                    area.unionName = res.areas[i].unionName;
                    area.serverID = res.areas[i].serverID;
                    // Each area's ckCfg is looked up from the config table by its areaID, cast to
                    // int.
                    area.ckCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)area.areaID);
                    areaList.Add(area);
                }
            }
            ZEvent e = new ZEvent("GRABINTERSERVICE_15101", areaList);
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 请求矿列表信息 15103
    public void Req15103()
    {
        Request15103 req = new Request15103();
        JsClient.instance.Request("15103", req);
    }

    /// <summary>
    /// Rebuilds grabAreaList from scratch. It is cleared first, so a reply with no areas leaves it
    /// empty. Each area also keeps status as state, which Push_15106 later sets to 0.
    /// </summary>
    public void Res15103(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15103 res = (Response15103)serverMsg.msgBody;
            ALDAREX.GameDataMgr.grabInterServiceData.endTime = (int)res.endAt;
            ALDAREX.GameDataMgr.grabInterServiceData.startTime = (int)res.startAt;
            ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Clear();
            if (res.areas != null && res.areas.Length > 0)
            {
                for (int i = 0; i < res.areas.Length; i++)
                {
                    GrabInterServiceData.Area area = new GrabInterServiceData.Area();
                    area.areaID = res.areas[i].areaID;
                    area.location = res.areas[i].location;
                    area.unionID = res.areas[i].unionID;
                    area.unionName = res.areas[i].unionName;
                    area.serverID = res.areas[i].serverID;
                    area.state = res.areas[i].status;
                    area.ckCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)area.areaID);
                    ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Add(area);
                }
            }
            // IsInFighting turns true once a mine list arrives, and Res15107 turns it back to
            // false.
            ALDAREX.GameDataMgr.grabInterServiceData.IsInFighting = true;
            // The event has no payload, so listeners read grabAreaList directly.
            ZEvent e = new ZEvent("GRABINTERSERVICE_15103");
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 矿详情信息 15105
    public void Req15105(uint area)
    {
        Request15105 req = new Request15105();
        req.area = area;
        JsClient.instance.Request("15105", req);
    }

    /// <summary>
    /// Builds a fresh AreaInfo for one mine, including the buff, buffCost, addBuff, canFightAt and
    /// time fields that pushes 15102 and 15104 never set. It stores that AreaInfo under its
    /// location, replacing any earlier entry whole.
    /// </summary>
    public void Res15105(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15105 res = (Response15105)serverMsg.msgBody;
            GrabInterServiceData.AreaInfo info = new GrabInterServiceData.AreaInfo();
            info.areaID = res.areaID;
            info.location = res.location;
            info.buff = res.buff;
            info.buffCost = res.buffCost;
            info.addBuff = res.addBuff;
            info.canFightAt = (int)res.canFightAt;
            info.leadUnionName = res.leadUnionName;
            info.leadUnionPer = res.leadUnionPer;
            info.unionRank = res.unionRank;
            info.unionPer = res.unionPer;
            info.time = res.time;
            info.units = new List<GrabInterServiceData.AreaInfo.Unit>();
            // This timeStamp becomes the baseline that Push_15102 and Push_15104 compare against.
            // long.Parse throws on text that is not a number.
            ALDAREX.GameDataMgr.grabInterServiceData.timeStamp = long.Parse(res.timeStamp);
            for (int i = 0; i < res.units.Length; i++)
            {
                GrabInterServiceData.AreaInfo.Unit unit = new GrabInterServiceData.AreaInfo.Unit();
                unit.unitID = res.units[i].unitID;
                unit.location = res.units[i].location;
                unit.status = res.units[i].status;
                unit.remain = res.units[i].remain;
                unit.hp = res.units[i].hp;
                unit.roleID = res.units[i].roleID;
                unit.fightTime = (int)res.units[i].fightTime;
                unit.roleName = res.units[i].roleName;
                unit.serverID = res.units[i].serverID;
                unit.unionId = res.units[i].unionID;
                unit.unionName = res.units[i].unionName;
                unit.power = res.units[i].power;
                unit.buff = res.units[i].buff;
                unit.head = res.units[i].head;
                unit.headFrame = res.units[i].headFrame;
                // leader is always allocated, so readers need no null check. When the reply has no
                // leader, its fields keep their defaults.
                unit.leader = new GrabInterServiceData.AreaInfo.Leader();
                if (res.units[i].leader != null)
                {
                    unit.leader.heroID = res.units[i].leader.heroID;
                    unit.leader.star = res.units[i].leader.star;
                    unit.leader.evolveLevel = res.units[i].leader.evolveLevel;
                }
                // Units are added through AddOrUpdateUnit on the new AreaInfo rather than with a
                // plain list Add.
                info.AddOrUpdateUnit(unit);
            }
            if (!ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.ContainsKey(info.location))
            {
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.Add(info.location, info);
            }
            else
            {
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[info.location] = info;
            }
            // This event carries the new AreaInfo. The other senders of GRABINTERSERVICE_15105 in
            // this class send it with no payload, so listeners see both forms.
            ZEvent e = new ZEvent("GRABINTERSERVICE_15105", info);
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 开始战斗 15107
    public void Req15107()
    {
        Request15107 req = new Request15107();
        JsClient.instance.Request("15107", req);
    }

    /// <summary>
    /// On success only IsInFighting is cleared, and the reply body is not read.
    /// </summary>
    public void Res15107(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ALDAREX.GameDataMgr.grabInterServiceData.IsInFighting = false;
        }
    }

    // 跨服抢矿 - 矿点详情 15109
    public void Req15109(uint area)
    {
        Request15109 req = new Request15109();
        req.area = area;
        JsClient.instance.Request("15109", req);
    }

    /// <summary>
    /// Unlike Res15103, nothing is cleared first. Each returned mine goes through
    /// AddOrUpdateAreaData, and the same GRABINTERSERVICE_15103 event as the full list is then
    /// raised.
    /// </summary>
    public void Res15109(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15109 res = (Response15109)serverMsg.msgBody;
            if (res.areas != null && res.areas.Length > 0)
            {
                for (int i = 0; i < res.areas.Length; i++)
                {
                    GrabInterServiceData.Area area = new GrabInterServiceData.Area();
                    area.areaID = res.areas[i].areaID;
                    area.location = res.areas[i].location;
                    area.unionID = res.areas[i].unionID;
                    area.unionName = res.areas[i].unionName;
                    area.serverID = res.areas[i].serverID;
                    area.state = res.areas[i].status;
                    area.ckCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)area.areaID);
                    ALDAREX.GameDataMgr.grabInterServiceData.AddOrUpdateAreaData(area);
                }
            }
            ZEvent e = new ZEvent("GRABINTERSERVICE_15103");
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 战斗结束 15111
    public void Req15111(uint areaLocation, uint unitLocation)
    {
        Request15111 req = new Request15111();
        req.areaLocation = areaLocation;
        req.unitLocation = unitLocation;
        JsClient.instance.Request("15111", req);
    }

    /// <summary>
    /// The reply does not name the mine, so its location is read back from the request kept in
    /// serverMsg.self. canFightAt is updated only if that mine's details are already cached.
    /// </summary>
    public void Res15111(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15111 res = (Response15111)serverMsg.msgBody;
            Request15111 req = (Request15111)serverMsg.self;
            if (ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.ContainsKey(req.areaLocation))
            {
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[req.areaLocation].canFightAt = (int)res.canFightAt;
            }
            // Advancing the stored timeStamp here means later pushes stamped before this fight
            // result are ignored.
            ALDAREX.GameDataMgr.grabInterServiceData.timeStamp = long.Parse(res.timeStamp);
            // Two events go out in order: first the detail refresh, then GRABINTERSERVICE_15111
            // with pvp and win, each true only when its field is 1, plus lossHp.
            ZEvent e = new ZEvent("GRABINTERSERVICE_15105");
            ZEventCenter.DispatchEvent(e);

            ZEvent e1 = new ZEvent("GRABINTERSERVICE_15111", res.pvp == 1, res.isWin == 1, res.lossHp);
            ZEventCenter.DispatchEvent(e1);
        }
    }

    // 跨服抢矿 - 采购 15113
    public void Req15113()
    {
        Request15113 req = new Request15113();
        JsClient.instance.Request("15113", req);
    }

    /// <summary>
    /// The bought buff, its cost and addBuff are written into every cached AreaInfo, not just one
    /// mine. With an empty cache, only the event is raised.
    /// </summary>
    public void Res15113(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15113 res = (Response15113)serverMsg.msgBody;

            foreach (var key in ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.Keys)
            {
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[key].buff = res.buff;
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[key].buffCost = res.buffCost;
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[key].addBuff = res.addBuff;
            }
            ZEvent e = new ZEvent("GRABINTERSERVICE_15105");
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 排行榜 15115
    public void Req15115()
    {
        Request15115 req = new Request15115();
        JsClient.instance.Request("15115", req);
    }

    /// <summary>
    /// grabUnionData is always replaced with a new object before it is filled. A reply without
    /// units therefore drops the old rankList, and rankList keeps the new object's default.
    /// </summary>
    public void Res15115(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15115 res = (Response15115)serverMsg.msgBody;
            ALDAREX.GameDataMgr.topData.grabUnionData = new TopData.FightingPower();
            // The null test comes after the cast. A null body still leads to TOP_INFO with an
            // empty grabUnionData.
            if (res != null)
            {
                ALDAREX.GameDataMgr.topData.grabUnionData.rank = res.rank;
                if (res.units != null)
                {
                    List<TopData.FightingPower.RankInfo> list = new List<TopData.FightingPower.RankInfo>();
                    for (int i = 0; i < res.units.Length; i++)
                    {
                        TopData.FightingPower.RankInfo info = new TopData.FightingPower.RankInfo();
                        // The shared RankInfo shape is reused for unions. roleID holds unionID,
                        // name holds the union name, icon holds the banner, and myRank repeats the
                        // top-level rank in every row.
                        info.roleID = res.units[i].unionID;
                        info.name = res.units[i].unionName;
                        info.lv = res.units[i].unionLv;
                        info.rank = res.units[i].rank;
                        info.icon = res.units[i].banner;
                        info.myRank = res.rank;
                        info.masterName = res.units[i].masterName;
                        info.serverId = res.units[i].serverID;
                        info.score = res.units[i].score;
                        list.Add(info);
                    }
                    // Sorts ascending by rank, so ranks 3, 1, 2 end up as 1, 2, 3. List.Sort is
                    // not stable, so rows with equal rank may trade places.
                    list.Sort((gr1, gr2) =>
                    {
                        if (gr1.rank > gr2.rank)
                            return 1;
                        else if (gr1.rank < gr2.rank)
                            return -1;
                        return 0;
                    });
                    ALDAREX.GameDataMgr.topData.grabUnionData.rankList = list.ToArray();
                }
            }
            // TOP_INFO is raised with the string GrabUnionTopItem as its argument.
            ZEvent e = new ZEvent("TOP_INFO", "GrabUnionTopItem");
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 个人排行榜 15117
    public void Req15117()
    {
        // Once startTime is above 0, a call is skipped until 3600 seconds of Time.time have passed
        // since the last stamped reply. For example, with a reply stamped at 100 s, a call at 2000
        // s is skipped and a call at 3700 s is sent. While startTime is 0 or less, every call is
        // sent.
        if (ALDAREX.GameDataMgr.grabInterServiceData.startTime > 0 && Time.time - ALDAREX.GameDataMgr.grabInterServiceData.beforeRequestTime < 3600)
        {
            return;
        }
        Request15117 req = new Request15117();
        JsClient.instance.Request("15117", req);
    }

    public void Res15117(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            // The stamp is taken only under the same startTime condition that Req15117 checks.
            if (ALDAREX.GameDataMgr.grabInterServiceData.startTime > 0)
            {
                ALDAREX.GameDataMgr.grabInterServiceData.beforeRequestTime = Time.time;
            }
            Response15117 res = (Response15117)serverMsg.msgBody;
            List<GrabInterServiceData.RoleRank> roleRankList = new List<GrabInterServiceData.RoleRank>();
            if (res.roleList != null)
            {
                for (int i = 0; i < res.roleList.Length; i++)
                {
                    GrabInterServiceData.RoleRank info = new GrabInterServiceData.RoleRank();
                    info.roleID = res.roleList[i].roleID;
                    info.serverID = res.roleList[i].serverID;
                    info.power = res.roleList[i].power;
                    info.score = res.roleList[i].score;
                    info.rank = res.roleList[i].rank;
                    info.name = res.roleList[i].name;
                    info.unionName = res.roleList[i].unionName;
                    info.buff = res.roleList[i].buff;
                    roleRankList.Add(info);
                }
            }
            // Uses the same ascending rank sort as Res15115. The list is not stored; it goes out
            // in the event together with res.rank.
            roleRankList.Sort((gr1, gr2) =>
            {
                if (gr1.rank > gr2.rank)
                    return 1;
                else if (gr1.rank < gr2.rank)
                    return -1;
                return 0;
            });
            ZEvent e = new ZEvent("GRABINTERSERVICE_15117", res.rank, roleRankList);
            ZEventCenter.DispatchEvent(e);
        }
    }

    // 跨服抢矿 - 门派排行榜 15119
    public void Req15119(uint areaID)
    {
        Request15119 req = new Request15119();
        req.areaID = areaID;
        JsClient.instance.Request("15119", req);
    }

    /// <summary>
    /// unionRankArr never ends up null. A missing body or unionList is replaced by an empty array,
    /// so listeners can iterate it directly.
    /// </summary>
    public void Res15119(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response15119 res = (Response15119)serverMsg.msgBody;

            if (serverMsg.hasMsgbody && res.unionList != null)
            {
                ALDAREX.GameDataMgr.grabInterServiceData.unionRankArr = res.unionList;
            }
            else
            {
                ALDAREX.GameDataMgr.grabInterServiceData.unionRankArr = new Response15119.Union[0];
            }
            ZEvent e = new ZEvent("GRABINTERSERVICE_15119");
            ZEventCenter.DispatchEvent(e);
        }
    }

    //-------- 推送 开始--------
    // 跨服抢矿 - 更新矿区信息 15102
    public void Push_15102(ServerMessage serverMsg)
    {
        // Stale pushes are dropped, with no change and no event. Equal stamps pass: with 500
        // stored, a push stamped 500 is applied and one stamped 499 is ignored.
        Push15102 push = (Push15102)serverMsg.msgBody;
        if (ALDAREX.GameDataMgr.grabInterServiceData.timeStamp > long.Parse(push.timeStamp))
        {
            return;
        }

        ALDAREX.GameDataMgr.grabInterServiceData.timeStamp = long.Parse(push.timeStamp);
        // Reuses the cached AreaInfo for this location when one exists, so buff, buffCost,
        // addBuff, canFightAt and time from Res15105 are kept. Only the fields assigned below are
        // overwritten.
        GrabInterServiceData.AreaInfo info = new GrabInterServiceData.AreaInfo();
        if (ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.ContainsKey(push.location))
        {
            info = ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[push.location];
        }
        info.areaID = push.areaID;
        info.location = push.location;
        info.leadUnionName = push.leadUnionName;
        info.leadUnionPer = push.leadUnionPer;
        info.unionRank = push.unionRank;
        info.unionPer = push.unionPer;
        // units is reset before the loop, so the push's units replace the old list instead of
        // merging into it.
        info.units = new List<GrabInterServiceData.AreaInfo.Unit>();
        for (int i = 0; i < push.units.Length; i++)
        {
            GrabInterServiceData.AreaInfo.Unit unit = new GrabInterServiceData.AreaInfo.Unit();
            unit.unitID = push.units[i].unitID;
            unit.location = push.units[i].location;
            unit.status = push.units[i].status;
            unit.remain = push.units[i].remain;
            unit.hp = push.units[i].hp;
            unit.roleID = push.units[i].roleID;
            unit.fightTime = (int)push.units[i].fightTime;
            unit.roleName = push.units[i].roleName;
            unit.serverID = push.units[i].serverID;
            unit.unionName = push.units[i].unionName;
            unit.unionId = push.units[i].unionID;
            unit.power = push.units[i].power;
            unit.buff = push.units[i].buff;
            unit.head = push.units[i].head;
            unit.headFrame = push.units[i].headFrame;
            unit.leader = new GrabInterServiceData.AreaInfo.Leader();
            // Unlike reply 15105, pushes carry isKilled, true only when the field is 1, and
            // per-unit fight entries.
            unit.isKilled = push.units[i].isKilled == 1;
            if (push.units[i].leader != null)
            {
                unit.leader.heroID = push.units[i].leader.heroID;
                unit.leader.star = push.units[i].leader.star;
                unit.leader.evolveLevel = push.units[i].leader.evolveLevel;
            }
            // fight keeps its default when fightInfo is null. Otherwise it gets one entry per
            // fightInfo item, in the same order.
            if (push.units[i].fightInfo != null)
            {
                unit.fight = new GrabInterServiceData.AreaInfo.Fight[push.units[i].fightInfo.Length];
                for (int j = 0; j < unit.fight.Length; j++)
                {
                    unit.fight[j] = new GrabInterServiceData.AreaInfo.Fight();
                    unit.fight[j].serverID = push.units[i].fightInfo[j].serverID;
                    unit.fight[j].name = push.units[i].fightInfo[j].name;
                    unit.fight[j].lossHp = push.units[i].fightInfo[j].lossHp;
                    EDebug.LogWarning(unit.fight[j].name + "---" + unit.fight[j].lossHp);
                }

            }
            info.AddOrUpdateUnit(unit);
        }
        if (ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.ContainsKey(push.location))
        {
            ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[push.location] = info;
        }
        else
        {
            ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.Add(push.location, info);
        }
        ZEvent e = new ZEvent("GRABINTERSERVICE_15105");
        ZEventCenter.DispatchEvent(e);
    }

    // 跨服抢矿 - 更新矿点信息 15104
    public void Push_15104(ServerMessage serverMsg)
    {
        // Uses the same timestamp check as Push_15102, but units are merged one by one into the
        // cached AreaInfo and its list is not reset. The other AreaInfo fields stay untouched.
        Push15104 push = (Push15104)serverMsg.msgBody;
        if (ALDAREX.GameDataMgr.grabInterServiceData.timeStamp > long.Parse(push.timeStamp))
        {
            return;
        }

        ALDAREX.GameDataMgr.grabInterServiceData.timeStamp = long.Parse(push.timeStamp);
        // A push for a location with no cached details is only logged, and the detail event below
        // is still raised.
        if (ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic.ContainsKey(push.location))
        {
            for (int i = 0; i < push.units.Length; i++)
            {
                GrabInterServiceData.AreaInfo.Unit unit = new GrabInterServiceData.AreaInfo.Unit();
                unit.unitID = push.units[i].unitID;
                unit.location = push.units[i].location;
                unit.status = push.units[i].status;
                unit.remain = push.units[i].remain;
                unit.hp = push.units[i].hp;
                unit.roleID = push.units[i].roleID;
                unit.fightTime = (int)push.units[i].fightTime;
                unit.roleName = push.units[i].roleName;
                unit.serverID = push.units[i].serverID;
                unit.unionId = push.units[i].unionID;
                unit.unionName = push.units[i].unionName;
                unit.power = push.units[i].power;
                unit.buff = push.units[i].buff;
                unit.head = push.units[i].head;
                unit.headFrame = push.units[i].headFrame;
                unit.leader = new GrabInterServiceData.AreaInfo.Leader();
                unit.isKilled = push.units[i].isKilled == 1;
                if (push.units[i].leader != null)
                {
                    unit.leader.heroID = push.units[i].leader.heroID;
                    unit.leader.star = push.units[i].leader.star;
                    unit.leader.evolveLevel = push.units[i].leader.evolveLevel;
                }
                if (push.units[i].fightInfo != null)
                {
                    unit.fight = new GrabInterServiceData.AreaInfo.Fight[push.units[i].fightInfo.Length];
                    for (int j = 0; j < unit.fight.Length; j++)
                    {
                        unit.fight[j] = new GrabInterServiceData.AreaInfo.Fight();
                        unit.fight[j].serverID = push.units[i].fightInfo[j].serverID;
                        unit.fight[j].name = push.units[i].fightInfo[j].name;
                        unit.fight[j].lossHp = push.units[i].fightInfo[j].lossHp;
                    }

                }
                ALDAREX.GameDataMgr.grabInterServiceData.areaInfoDic[push.location].AddOrUpdateUnit(unit);
            }
        }
        else
        {
            EDebug.LogWarning(EString.EFormat("{0}\t\t{1}  矿点不存在", push.areaID, push.location));
        }
        ZEvent e = new ZEvent("GRABINTERSERVICE_15105");
        ZEventCenter.DispatchEvent(e);
    }

    // 跨服抢矿 - 矿点已被抢 15106
    public void Push_15106(ServerMessage serverMsg)
    {
        // Every grabAreaList entry whose location matches gets state 0. The loop does not stop at
        // the first match, and this push has no timestamp check.
        Push15106 push = (Push15106)serverMsg.msgBody;
        for (int i = 0; i < ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i].location == push.areaLocation)
            {
                ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i].state = 0;
            }
        }
        ZEvent e = new ZEvent("GRABINTERSERVICE_15106");
        ZEventCenter.DispatchEvent(e);
    }

    // 跨服抢矿 - 活动已结束 15108
    public void Push_15108(ServerMessage serverMsg)
    {
        // The end of the activity is announced first. Then unionStartTime becomes -1 and
        // GRABINTERSERVICE_15110 is raised, the same event Push_15110 sends, so its listeners read
        // -1.
        Push15108 push = (Push15108)serverMsg.msgBody;

        ZEvent e = new ZEvent("GRABINTERSERVICE_15108");
        ZEventCenter.DispatchEvent(e);
        ALDAREX.GameDataMgr.grabInterServiceData.unionStartTime = -1;
        ZEvent e1 = new ZEvent("GRABINTERSERVICE_15110");
        ZEventCenter.DispatchEvent(e1);
    }

    // 跨服抢矿 - 玩家加入公会 15110
    public void Push_15110(ServerMessage serverMsg)
    {
        // startAt is narrowed to int and stored in unionStartTime before the event fires.
        Push15110 push = (Push15110)serverMsg.msgBody;
        ALDAREX.GameDataMgr.grabInterServiceData.unionStartTime = (int)push.startAt;
        ZEvent e = new ZEvent("GRABINTERSERVICE_15110");
        ZEventCenter.DispatchEvent(e);
    }
    //-------- 推送 结束--------
    //--------- 请求和接受的方法 结束----------

}
