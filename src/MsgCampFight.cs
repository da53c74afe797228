/*
 * Sends camp fight requests to the server through JsClient and handles the replies. Each reply
 * handler is registered in Init under the same id string its request is sent with, plus one push
 * handler that has no request. Handlers act only when code is 0. They copy reply data into the
 * city and player units held by ALDAREX.GameDataMgr.campFightData, then dispatch a ZEvent so
 * listeners can read the new state. Replies that change the player's city, sign-up or deployment
 * end by calling ReqCityInfo, which all city info requests share with its one-unit throttle on
 * TimeMgr.serverTime.
 */
using UnityEngine;
using CEvent;
using ZMG;
using System.Collections.Generic;

/// <summary>
/// 阵营战
/// </summary>
public class MsgCampFight
{
    /// <summary>
    /// Single shared instance, created on first read of Instance and never replaced afterwards.
    /// </summary>
    protected static MsgCampFight _instance;

    /// <summary>
    /// serverTime of the last city info request that was actually sent. It starts at 0, so the
    /// first call goes through once serverTime is at least 1.
    /// </summary>
    private double curReqCityTime = 0;

    /// <summary>
    /// Creates the instance on first access; no reply handlers exist until Init is called on it.
    /// </summary>
    public static MsgCampFight Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgCampFight();
            }
            return _instance;
        }
    }

    //初始化监听
    public void Init()
    {
        // Each reply is bound to the same id string its request uses; 13202 is a server push
        // handled by PushPersonInfo and has no matching request here.
        JsClient.instance.AddEventListener("13201", this.ResPersonInfo);
        JsClient.instance.AddEventListener("13202", this.PushPersonInfo);
        JsClient.instance.AddEventListener("13203", this.ResCountryTeams);
        JsClient.instance.AddEventListener("13205", this.ResCityTeams);
        JsClient.instance.AddEventListener("13207", this.ResTeamPlayers);
        JsClient.instance.AddEventListener("13209", this.ResSaveBushu);
        JsClient.instance.AddEventListener("13211", this.ResChangeEnemy);
        JsClient.instance.AddEventListener("13213", this.ResBuyPersonBuff);
        JsClient.instance.AddEventListener("13215", this.ResBuyTeamBuff);
        JsClient.instance.AddEventListener("13217", this.ResPersonScoreRanking);
        JsClient.instance.AddEventListener("13223", this.ResActiveTime);
        JsClient.instance.AddEventListener("13225", this.ResBuyEnterCount);

        JsClient.instance.AddEventListener("13227", this.ResJoinCity);
        JsClient.instance.AddEventListener("13229", this.ResSignOutCity);
        JsClient.instance.AddEventListener("13231", this.ResSignCity);
        JsClient.instance.AddEventListener("13233", this.ResCityInfo);
        JsClient.instance.AddEventListener("13235", this.ResEnemyInfo);
    }

    /// <summary>
    /// 请求 活动时间
    /// </summary>
    public void ReqActiveTime()
    {
        // Carries no parameters; the reply handled by ResActiveTime delivers the stage and time.
        Request13223 reqBody = new Request13223();
        JsClient.instance.Request("13223", reqBody);
    }

    /// <summary>
    /// 响应 活动时间
    /// </summary>
    public void ResActiveTime(ServerMessage serMessage)
    {
        // Non-zero codes are ignored, so EV_ACTIVE_TIME listeners get no event when the request
        // fails.
        if (serMessage.code == 0)
        {
            Response13223 resBody = (Response13223)serMessage.msgBody;
            uint time = resBody.time;
            uint stage = resBody.stage;
            // Event arguments go stage first, then time, so listeners must read them in that
            // order.
            ZEventCenter.DispatchEvent(new ZEvent("EV_ACTIVE_TIME", stage,time));
           
        }
    }
    /// <summary>
    /// 请求 战区信息
    /// </summary>
    public void ReqCityInfo()
    {
        // Throttle: if less than 1 serverTime unit has passed since the last sent request, the
        // call returns without sending or queuing anything. Example: sent at 500.0 and called
        // again at 500.6 gives 0.6 < 1, so it returns; at 501.0 the difference is 1 and the
        // request goes out.
        if (ZMG.TimeMgr.serverTime - curReqCityTime < 1 )
        {
            return;
        }
        // The timestamp is stored before sending, so a request that fails or gets no answer still
        // blocks the next one for the whole window.
        curReqCityTime = ZMG.TimeMgr.serverTime;
                
        Request13233 reqBody = new Request13233();
        JsClient.instance.Request("13233", reqBody);
    }

    /// <summary>
    /// 响应 战区信息
    /// </summary>
    public void ResCityInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13233 resBody = (Response13233)serMessage.msgBody;
            // Each city entry is copied by Assin into the unit campFightData returns for its id,
            // cast through int to CITY_ID. Cities absent from the reply keep their previous state.
            for (int i = 0; i < resBody.cityList.Length; i++)
            {
                CFCityUnit cityUnit = ALDAREX.GameDataMgr.campFightData.GetCityUnit((CITY_ID)(int)resBody.cityList[i].city, true);
                cityUnit.Assin(resBody.cityList[i]);
            }
            // Dispatched once, after all cities are updated, with no payload; listeners read the
            // units from campFightData.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CITY_INFO"));
        }
    }

    /// <summary>
    /// 请求 个人信息
    /// </summary>
    public bool ReqPersonInfo()
    {
        // Returns false without sending when IsOpenTalk(false) is false, so callers can tell
        // whether the request was sent.
        if (ALDAREX.GameDataMgr.campFightData.IsOpenTalk(false) == false) {
            return false;
        }
        Request13201 reqBody = new Request13201();
        JsClient.instance.Request("13201", reqBody);
        return true;
    }
    /// <summary>
    /// 响应 个人信息
    /// </summary>
    public void ResPersonInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13201 resBody = (Response13201)serMessage.msgBody;
            // The reply and the 13202 push both write the same local player unit from
            // GetPlayerUnit(true) and raise the same event, so listeners cannot tell which one
            // arrived.
            CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(true);
            playerUnit.Assin(resBody);
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_PERSONINFOR"));
        }
    }

    /// <summary>
    /// 推送 个人信息
    /// </summary>
    public void PushPersonInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Push13202 resBody = (Push13202)serMessage.msgBody;
            // Same steps as ResPersonInfo, except that Assin receives the push body type instead
            // of the response type.
            CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(true);
            playerUnit.Assin(resBody);
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_PERSONINFOR"));
        }
    }

    /// <summary>
    /// 请求 加入战区
    /// </summary>
    public void ReqJoinCity(uint cityId)
    {
        Request13227 reqBody = new Request13227();
        reqBody.city = cityId;
        JsClient.instance.Request("13227", reqBody);
    }

    /// <summary>
    /// 响应 加入战区
    /// </summary>
    public void ResJoinCity(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // EV_CAMPFIGHT_CHANGE_CITY fires before the refresh request is sent, so its listeners
            // still see the old city data. Fresh data comes later with EV_CAMPFIGHT_CITY_INFO,
            // unless the ReqCityInfo throttle drops the refresh.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CHANGE_CITY"));
            ReqCityInfo();
        }
    }

    /// <summary>
    /// 请求 退出战区
    /// </summary>
    public void ReqSignOutCity()
    {
        Request13229 reqBody = new Request13229();
        JsClient.instance.Request("13229", reqBody);
    }

    /// <summary>
    /// 响应 退出战区
    /// </summary>
    public void ResSignOutCity(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Leaving a city follows the same order as ResJoinCity: first the event, then the
            // throttled refresh.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CHANGE_CITY"));
            ReqCityInfo();
        }
    }

    /// <summary>
    /// 请求 报名战区
    /// </summary>
    public void ReqSignCity(uint cityId, uint level)
    {
        Request13231 reqBody = new Request13231();
        reqBody.city = cityId;
        // The level argument is sent in the request's flag field.
        reqBody.flag = level;
        JsClient.instance.Request("13231", reqBody);
    }

    /// <summary>
    /// 响应 报名战区
    /// </summary>
    public void ResSignCity(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // A sign-up raises no event of its own. Listeners learn of it only through the city
            // info refresh, which the throttle in ReqCityInfo can drop.
            ReqCityInfo();
        }
    }
    /// <summary>
    /// 请求 列表
    /// </summary>
    public void ReqCountryTeams(uint country)
    {
        Request13203 reqBody = new Request13203();
        // The country argument fills the nation field.
        reqBody.nation = country;
        JsClient.instance.Request("13203", reqBody);
    }

    /// <summary>
    /// 响应 列表
    /// </summary>
    public void ResCountryTeams(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13203 resBody = (Response13203)serMessage.msgBody;
            // A fresh list is built for each reply. With no body, the event still fires and
            // carries an empty array, not null.
            List<CampFightTeamData> teamDataList = new List<CampFightTeamData>();
            if (serMessage.hasMsgbody == true) {
                for (int i = 0; i < resBody.teamList.Length; i++)
                {
                    CampFightTeamData teamData = new CampFightTeamData();
                    teamData.Assin(resBody.teamList[i]);
                    teamDataList.Add(teamData);
                }
            }
    
            // The payload is a CampFightTeamData array. This handler does not store the teams in
            // campFightData, so listeners must keep them if they need them later.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_COUNTRY_TEAM", teamDataList.ToArray()));
        }
    }
    /// <summary>
    /// 请求 列表
    /// </summary>
    public void ReqCityTeams(uint city)
    {
        Request13205 reqBody = new Request13205();
        reqBody.city = city;
        JsClient.instance.Request("13205", reqBody);
    }

    /// <summary>
    /// 响应 列表
    /// </summary>
    public void ResCityTeams(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13205 resBody = (Response13205)serMessage.msgBody;
            List<CampFightTeamData> teamDataList = new List<CampFightTeamData>();
            if (serMessage.hasMsgbody == true)
            {
                for (int i = 0; i < resBody.teamList.Length; i++)
                {
                    CampFightTeamData teamData = new CampFightTeamData();
                    teamData.Assin(resBody.teamList[i]);
                    teamDataList.Add(teamData);
                }
            }

            // Same shape as the country list but raised as EV_CAMPFIGHT_CITY_TEAM, so listeners
            // can tell the two replies apart.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CITY_TEAM", teamDataList.ToArray()));
        }
    }

    /// <summary>
    /// 请求 队伍成员
    /// </summary>
    public void ReqTeamPlayers(uint country, uint cityId)
    {
        Request13207 reqBody = new Request13207();
        reqBody.nation = country;
        reqBody.city = cityId;
        JsClient.instance.Request("13207", reqBody);
    }

    /// <summary>
    /// 响应 队伍成员
    /// </summary>
    public void ResTeamPlayers(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Members are stored in campFightData by roleID, and the event has no payload. With no
            // body nothing is updated, but the event still fires.
            if (serMessage.hasMsgbody == true)
            {
                Response13207 resBody = (Response13207)serMessage.msgBody;
                for (int i = 0; i < resBody.memberList.Length; i++)
                {
                    CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(resBody.memberList[i].roleID, true);
                    playerUnit.Assin(resBody.memberList[i]);
                }
            }
            

            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_TEAM_PLAYER"));
        }
    }

    /// <summary>
    /// 请求 保存布署
    /// </summary>
    public void ReqSaveBuShu(uint cityId ,uint[] roleArr)
    {
        Request13209 reqBody = new Request13209();
        reqBody.city = cityId;
        // Each uint role id is boxed into the object array the request type holds, in the order of
        // roleArr. A null roleArr throws here before anything is sent.
        reqBody.roleList = new object[roleArr.Length];
        for (int i = 0; i < roleArr.Length; i++) {
            reqBody.roleList[i] = roleArr[i];
        }
       
        JsClient.instance.Request("13209", reqBody);
    }

    /// <summary>
    /// 响应 保存布署
    /// </summary>
    public void ResSaveBushu(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // A saved deployment is handled like a city change: event first, then a throttled city
            // info refresh.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CHANGE_CITY"));
            ReqCityInfo();
        }
    }
    /// <summary>
    /// 请求 敌方信息
    /// </summary>
    public void ReqEnemyInfo(uint city)
    {
        Request13235 reqBody = new Request13235();
        reqBody.city = city;
        JsClient.instance.Request("13235", reqBody);
    }

    /// <summary>
    /// 响应 敌方信息
    /// </summary>
    public void ResEnemyInfo(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13235 resBody = (Response13235)serMessage.msgBody;
           
            
            // Role ids are collected in reply order as boxed objects, each after its player unit
            // is updated, so listeners can look the units up by id.
            object[] roleIdObjList = new object[resBody.enemyList.Length];
            for (int i = 0; i < resBody.enemyList.Length; i++)
            {
                CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(resBody.enemyList[i].roleID, true);
                playerUnit.Assin(resBody.enemyList[i]);
                roleIdObjList[i] = resBody.enemyList[i].roleID;
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CHANGE_ENEMY", roleIdObjList));
        }
    }
    /// <summary>
    /// 请求 换敌方
    /// </summary>
    public void ReqChangeEnemy(uint city)
    {
        Request13211 reqBody = new Request13211();
        reqBody.city = city;
        JsClient.instance.Request("13211", reqBody);
    }

    /// <summary>
    /// 响应 换敌方
    /// </summary>
    public void ResChangeEnemy(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Changing enemies and fetching enemy info use the same event name and payload shape,
            // so one listener serves both replies.
            Response13211 resBody = (Response13211)serMessage.msgBody;
            object[] roleIdObjList = new object[resBody.enemyList.Length]; 
            for (int i = 0; i < resBody.enemyList.Length; i++) {
                CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(resBody.enemyList[i].roleID, true);
                playerUnit.Assin(resBody.enemyList[i]);
                roleIdObjList[i] = resBody.enemyList[i].roleID;
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_CHANGE_ENEMY", roleIdObjList));
        }
    }

    /// <summary>
    /// 请求 购买个人BUFF
    /// </summary>
    public void ReqBuyPersonBuff(uint buffId)
    {
        Request13213 reqBody = new Request13213();
        reqBody.buffID = buffId;
        JsClient.instance.Request("13213", reqBody);
    }

    /// <summary>
    /// 响应 购买个人BUFF
    /// </summary>
    public void ResBuyPersonBuff(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Only the event is raised; no local data changes here, and nothing is raised on
            // failure.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_BUY_PERSON_BUFF"));
        }
    }

    /// <summary>
    /// 请求 购买阵营BUFF
    /// </summary>
    public void ReqBuyTeamBuff(uint buffId)
    {
        Request13215 reqBody = new Request13215();
        reqBody.buffID = buffId;
        JsClient.instance.Request("13215", reqBody);
    }

    /// <summary>
    /// 响应 购买阵营BUFF
    /// </summary>
    public void ResBuyTeamBuff(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Same as the personal buff reply but with its own event name.
            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_BUY_TEAM_BUFF"));
        }
    }
    /// <summary>
    /// 请求 个人战功排行
    /// </summary>
    public void ReqPersonScoreRanking()
    {
        Request13217 reqBody = new Request13217();
        JsClient.instance.Request("13217", reqBody);
    }

    /// <summary>
    /// 响应 个人战功排行
    /// </summary>
    public void ResPersonScoreRanking(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            Response13217 resBody = (Response13217)serMessage.msgBody;
            // Every ranked player is stored by roleID. The loop keeps no ranking order of its own,
            // and the event has no payload.
            for (int i = 0; i < resBody.rankList.Length; i++)
            {
                CFPlayerUnit playerUnit = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(resBody.rankList[i].roleID, true);
                playerUnit.Assin(resBody.rankList[i]);
            }

            ZEventCenter.DispatchEvent(new ZEvent("EV_CAMPFIGHT_PERSON_RANKING"));
        }
    }

    /// <summary>
    /// 请求 购买进入次数
    /// </summary>
    public void ReqBuyEnterCount()
    {
        Request13225 reqBody = new Request13225();
        JsClient.instance.Request("13225", reqBody);
    }

    /// <summary>
    /// 响应 购买进入次数
    /// </summary>
    public void ResBuyEnterCount(ServerMessage serMessage)
    {
        if (serMessage.code == 0)
        {
            // Like the buff replies, this only raises an event and updates no local data here.
            ZEventCenter.DispatchEvent(new ZEvent("EV_BUY_ENTERCOUNT"));
        }
    }


}
