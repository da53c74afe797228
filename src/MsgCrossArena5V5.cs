/*
 * Sends the arena requests numbered 16601 to 16621 through JsClient and writes each reply into the
 * shared CrossArena5V5Data, which Init takes from ALDAREX.GameDataMgr. Each handler then opens a
 * face or dispatches EV_CROSSARENA5V5_UPDATE. The 16601 reply fills the player's two hero groups
 * and group ids. The 16605 reply builds a sorted, ranked enemy list per team, which 16615 replies
 * later annotate with win or loss data. 16609 loads both sides into the battle data and enters a
 * random checkpoint, and 16611 reports the result against data.curEnemy. Team ids 1 and 2 choose
 * between two parallel sets of fields.
 */
using System;
using System.Collections.Generic;
using ZMG;
using CEvent;

public class MsgCrossArena5V5
{
    /// <summary>
    /// Assigned only in Init. Every handler, ReqFigntingEnd and ReqOneKeyFight dereference it, so
    /// they throw a NullReferenceException if Init has not run.
    /// </summary>
    private CrossArena5V5Data data;

    protected static MsgCrossArena5V5 _instance = null;
    public static MsgCrossArena5V5 Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgCrossArena5V5();
            }
            return _instance;
        }
    }

	/// <summary>
	/// Caches the shared data object before binding the reply ids, so it is set before any handler
	/// bound here can run.
	/// </summary>
	public void Init()
	{
        data = ALDAREX.GameDataMgr.crossArena5V5Data;
        JsClient.instance.AddEventListener(16601 + "", ResInto);
        JsClient.instance.AddEventListener(16603 + "", ResSign);
        JsClient.instance.AddEventListener(16605 + "", ResGroupInfo);
        JsClient.instance.AddEventListener(16609 + "", ResFigntingStart);
        JsClient.instance.AddEventListener(16611 + "", ResFigntingEnd);
        JsClient.instance.AddEventListener(16613 + "", ResRankInfo);
        JsClient.instance.AddEventListener(16615 + "", ResScore);
        JsClient.instance.AddEventListener(16619 + "", ResCloseSign);
        JsClient.instance.AddEventListener(16621 + "", ResOneKeyFight);
	}

    // 16601 进入
    public void ReqInto()
    {
        Request16601 requestMsg = new Request16601();
        JsClient.instance.Request("16601", requestMsg);
    }
    /// <summary>
    /// Requires code 0 and a body. Both group ids are reset to 0 before the map is read, so a team
    /// absent from teamGroupIDMap ends with 0, and entries whose team id is neither 1 nor 2 are
    /// ignored.
    /// </summary>
    public void ResInto(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16601 responseMsgBody = (Response16601)serverMsg.msgBody;
            data.canStart = responseMsgBody.canStart;
            data.seasonID = responseMsgBody.seasonID;
            data.team1GroupID = 0;
            data.team2GroupID = 0;
            if (responseMsgBody.teamGroupIDMap != null)
            {
                for (int i = 0; i < responseMsgBody.teamGroupIDMap.Length; i++)
                {
                    if (responseMsgBody.teamGroupIDMap[i].teamID == 1)
                    {
                        data.team1GroupID = responseMsgBody.teamGroupIDMap[i].groupID;
                    }
                    else if (responseMsgBody.teamGroupIDMap[i].teamID == 2)
                    {
                        data.team2GroupID = responseMsgBody.teamGroupIDMap[i].groupID;
                    }
                }
            }
            data.attackTimes = responseMsgBody.attackTimes;
            data.cch = responseMsgBody.cch;
            // Every slot of both hero groups is reset before the map is read, so positions not in
            // teamHeroMap end up empty instead of keeping an earlier lineup.
            for (int i = 0; i < data.oneHeroGroup.Length; i++)
            {
                data.oneHeroGroup[i].Reset();
            }
            for (int i = 0; i < data.twoHeroGroup.Length; i++)
            {
                data.twoHeroGroup[i].Reset();
            }
            if (responseMsgBody.teamHeroMap != null && responseMsgBody.teamHeroMap.Length > 0)
            {
                for (int i = 0; i < responseMsgBody.teamHeroMap.Length; i++)
                {
                    Fighting fighting = null;
                    // Team 1 maps to oneHeroGroup, and any other teamID falls into twoHeroGroup.
                    // position is treated as 1-based, so position 3 writes index 2, and it has to
                    // lie within the group's length.
                    if (responseMsgBody.teamHeroMap[i].teamID == 1)
                    {
                        fighting = data.oneHeroGroup[responseMsgBody.teamHeroMap[i].position - 1];
                    }
                    else
                    {
                        fighting = data.twoHeroGroup[responseMsgBody.teamHeroMap[i].position - 1];
                    }

                    fighting.heroID = (int)responseMsgBody.teamHeroMap[i].heroID;
                    fighting.power = (int)responseMsgBody.teamHeroMap[i].power;
                    fighting.lv = responseMsgBody.teamHeroMap[i].lv;
                    fighting.star = (int)responseMsgBody.teamHeroMap[i].starLevel;
                    fighting.evolveLevel = (int)responseMsgBody.teamHeroMap[i].evolveLevel;
                    fighting.heroAwakenLv = (int)responseMsgBody.teamHeroMap[i].awakeLv;
                    fighting.location = responseMsgBody.teamHeroMap[i].position;
                }
            }
            ALDAREX.FaceCenter.OpenCrossArena5V5EntryFace();
        }
    }
    // 16603 报名
    public void ReqSign(uint teamID01, Fighting[] fighting01, uint teamID02, Fighting[] fighting02)
    {
        // Both teams go into one request. A teamID of 0 sends an empty position list for that team
        // and its fighting array is never read, so it may be null. A positive id requires a
        // non-null array.
        Request16603 requestMsg = new Request16603();
        requestMsg.teamID = teamID01;
        requestMsg.teamID2 = teamID02;

        if (teamID01 > 0)
        {
            requestMsg.heroIDPosMap = new Request16603.IDPos[fighting01.Length];
            for (int i = 0; i < fighting01.Length; i++)
            {
                requestMsg.heroIDPosMap[i] = new Request16603.IDPos();
                requestMsg.heroIDPosMap[i].heroID = (uint)fighting01[i].heroID;
                requestMsg.heroIDPosMap[i].pos = fighting01[i].location;
            }
        }
        else
        {
            requestMsg.heroIDPosMap = new Request16603.IDPos[0];
        }

        if (teamID02 > 0)
        {
            requestMsg.heroIDPosMap2 = new Request16603.IDPos[fighting02.Length];
            for (int i = 0; i < fighting02.Length; i++)
            {
                requestMsg.heroIDPosMap2[i] = new Request16603.IDPos();
                requestMsg.heroIDPosMap2[i].heroID = (uint)fighting02[i].heroID;
                requestMsg.heroIDPosMap2[i].pos = fighting02[i].location;
            }
        }
        else
        {
            requestMsg.heroIDPosMap2 = new Request16603.IDPos[0];
        }

        JsClient.instance.Request("16603", requestMsg);
    }
    /// <summary>
    /// Stores the group ids the server assigned to each team, shows float text 43140 and tells
    /// listeners to refresh.
    /// </summary>
    public void ResSign(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16603 responseMsgBody = (Response16603)serverMsg.msgBody;
            Request16603 reqMsgBody = (Request16603)serverMsg.self;
            data.team1GroupID = responseMsgBody.teamGroupID;
            data.team2GroupID = responseMsgBody.teamGroupID2;
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTP_Text, 0, new object[] { JSUtil.FormatUIString(43140) });
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSARENA5V5_UPDATE"));
        }
    }

    // 16605 组信息
    public void ReqGroupInfo(uint teamID)
    {
        // The teamID is echoed back and decides which enemy list ResGroupInfo rebuilds.
        Request16605 requestMsg = new Request16605();
        requestMsg.teamID = teamID;
        JsClient.instance.Request("16605", requestMsg);
    }
    /// <summary>
    /// The echoed teamID becomes curTeamID, which ReqFigntingEnd and ReqOneKeyFight later send.
    /// Team 1 fills enemyOneList and team 2 fills enemyTwoList. Any other id only updates curTeamID
    /// and dispatches the event. Each list is parsed, then sorted, then ranked, and that order
    /// matters because the rank is the position after sorting.
    /// </summary>
    public void ResGroupInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16605 responseMsgBody = (Response16605)serverMsg.msgBody;
            Request16605 reqMsgBody = (Request16605)serverMsg.self;
            data.curTeamID = reqMsgBody.teamID;
            if (reqMsgBody.teamID == 1)
            {
                AnalyzeEnemy(data.enemyOneList, responseMsgBody.singleData, responseMsgBody.recordData);
                data.enemyOneList.Sort(EnemyListSort);
                SetEnemyListRank(data.enemyOneList);
            }
            else if(reqMsgBody.teamID == 2)
            {
                AnalyzeEnemy(data.enemyTwoList, responseMsgBody.singleData, responseMsgBody.recordData);
                data.enemyTwoList.Sort(EnemyListSort);
                SetEnemyListRank(data.enemyTwoList);
            }
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSARENA5V5_UPDATE"));
        }
    }

    // 从16605更改 经过排序
    private int EnemyListSort(CrossArena5V5EnemyUnit a, CrossArena5V5EnemyUnit b)
    {
        // The score comparison passes (b, a), which reverses the order JSUtil.CompareTo gives,
        // while the mixID tiebreak keeps (a, b). Ties in scoreLong are therefore decided by mixID
        // instead of by their order in the reply.
        int result = JSUtil.CompareTo(b.scoreLong, a.scoreLong);
        if (result == 0)
        {
            result = JSUtil.CompareToByDic(a.mixID, b.mixID);
        }

        return result;
    }
    /// <summary>
    /// Ranks are 1-based list positions, so the list must already be sorted. The first unit after
    /// sorting gets rank 1, and five units get ranks 1 to 5.
    /// </summary>
    private void SetEnemyListRank(List<CrossArena5V5EnemyUnit> enemyList)
    {
        for (int i = 0; i < enemyList.Count; i++)
        {
            enemyList[i].rank = (uint)(i + 1);
        }
    }
    /// <summary>
    /// Existing unit objects are reused. The list is cleared only when it is longer than the reply;
    /// otherwise units at the same index are overwritten, and new ones are appended as needed. For
    /// example, 3 stored units and 5 singles overwrite indexes 0 to 2 and append 2, while 6 stored
    /// units and 5 singles clear the list and build 5. Records are applied only after every unit is
    /// filled. A null singleData throws at the Length read.
    /// </summary>
    private void AnalyzeEnemy(List<CrossArena5V5EnemyUnit> enemyList, Response16605.Single[] singleData, Response16605.Record[] recordData)
    {
        if (enemyList.Count > singleData.Length)
        {
            enemyList.Clear();
        }
        for (int i = 0; i < singleData.Length; i++)
        {
            // i equals Count only when the list is exactly one unit short, so each missing index
            // gets one appended unit before it is filled.
            if (i == enemyList.Count)
            {
                CrossArena5V5EnemyUnit enemyUnit = new CrossArena5V5EnemyUnit();
                enemyList.Add(enemyUnit);
            }
            AnalyzeEnemy(enemyList[i], singleData[i]);
        }
        for (int i = 0; i < enemyList.Count; i++)
        {
            enemyList[i].AnalyseWinOrLoseBy16605(recordData);
        }
    }
    /// <summary>
    /// A unit may be reused from an earlier reply, so ResetFighting and the zeroed winOrLoseSelf
    /// come before the heroes are placed. Heroes go into fightings by 1-based position, so position
    /// 1 writes index 0. SetPower runs last so that it sees the final lineup.
    /// </summary>
    private void AnalyzeEnemy(CrossArena5V5EnemyUnit enemyUnit, Response16605.Single singleData)
    {
        enemyUnit.seasonID = singleData.seasonID;
        enemyUnit.groupID = singleData.groupID;
        enemyUnit.serverID = singleData.serverID;
        enemyUnit.teamID = singleData.teamID;

        enemyUnit.roleID = singleData.roleID;
        enemyUnit.roleName = singleData.roleName;
        enemyUnit.unionID = singleData.unionID;
        enemyUnit.unionName = singleData.unionName;
        enemyUnit.SetScore(singleData.score);
        
        enemyUnit.lv = singleData.lv;
        enemyUnit.vipLv = singleData.vipLv;
        enemyUnit.head = singleData.head;
        enemyUnit.headFrame = singleData.headFrame;

        enemyUnit.cch = singleData.cch;
        enemyUnit.mixID = singleData.mixID;
        enemyUnit.ResetFighting();
        enemyUnit.winOrLoseSelf = 0;
        if (singleData.heroMap != null)
        {
            for (int i = 0; i < singleData.heroMap.Length; i++)
            {
                Fighting fighting = enemyUnit.fightings[singleData.heroMap[i].position - 1];
                fighting.heroID = (int)singleData.heroMap[i].heroID;
                fighting.power = (int)singleData.heroMap[i].power;
                fighting.lv = singleData.heroMap[i].lv;
                fighting.star = (int)singleData.heroMap[i].starLevel;
                fighting.evolveLevel = (int)singleData.heroMap[i].evolveLevel;
                fighting.heroAwakenLv = (int)singleData.heroMap[i].awakeLv;
                fighting.location = singleData.heroMap[i].position;
            }
        }
        enemyUnit.SetPower();
    }

    // 16609 战斗开始
    public void ReqFigntingStart(uint teamID, uint attackTeamID, uint attackRoleID, string attackCch, uint attackServerID)
    {
        // Names the player's own team and the target by team, role, cch and server.
        // ResFigntingStart handles the reply.
        Request16609 requestMsg = new Request16609();
        requestMsg.teamID = teamID;
        requestMsg.attackTeamID = attackTeamID;
        requestMsg.attackRoleID = attackRoleID;
        requestMsg.attackCch = attackCch;
        requestMsg.attackServerID = attackServerID;
        JsClient.instance.Request("16609", requestMsg);
    }
    /// <summary>
    /// The player's side is chosen from the echoed teamID: 1 uses oneHeroGroup, and anything else
    /// uses twoHeroGroup. The enemy side is written into data.curEnemy.fightings, so curEnemy must
    /// be set before this request is sent.
    /// </summary>
    public void ResFigntingStart(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response16609 responseMsgBody = (Response16609)serverMsg.msgBody;
            Request16609 reqMsgBody = (Request16609)serverMsg.self;

            if (reqMsgBody.teamID == 1)
            {
                data.UpdateOurInfo(responseMsgBody.mySingleData, data.oneHeroGroup);
            }
            else
            {
                data.UpdateOurInfo(responseMsgBody.mySingleData, data.twoHeroGroup);
            }

            data.UpdateEnemyInfo(responseMsgBody.singleData, data.curEnemy.fightings);

            // Marks the battle as this arena mode and clears the cross-city flag before any level
            // is entered.
            ALDAREX.GameDataMgr.crossCityWarData.isCrossCity = false;
            ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5 = true;

            data.ourPlayerData.ReliveHeros();
            data.enemyPlayerData.ReliveHeros();
            // Picks a random checkpoint from those of big type 23 and records it in checkPointId
            // before EnterCheckPoint. currentOtherPlayer is cleared before the level is entered.
            uint id = ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(23));
            data.checkPointId = (int)id;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer = null;
            ALDAREX.LevelMgr.EnterCheckPoint(id);
        }
    }

    // 16611 战斗结束
    public void ReqFigntingEnd(uint result)
    {
        // The opponent comes from data.curEnemy and the team from curTeamID, so both must still
        // hold the values of this fight. result is echoed back to ResFigntingEnd.
        Request16611 requestMsg = new Request16611();
        requestMsg.teamID = data.curTeamID;
        requestMsg.attackTeamID = data.curEnemy.teamID;
        requestMsg.attackRoleID = data.curEnemy.roleID;
        requestMsg.attackCch = data.curEnemy.cch;
        requestMsg.attackServerID = data.curEnemy.serverID;
        requestMsg.result = result;

        JsClient.instance.Request("16611", requestMsg);
    }

    /// <summary>
    /// On success the result event carries the result sent in the echoed request. For codes 53001,
    /// 53010 and 53002 the same event is raised with result 0u, so listeners still receive a
    /// result. Any other failure code raises nothing.
    /// </summary>
    public void ResFigntingEnd(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16611 responseMsgBody = (Response16611)serverMsg.msgBody;
            Request16611 reqMsgBody = (Request16611)serverMsg.self;
            ZEventCenter.DispatchEvent(new ZEvent("PVP_ArenaResult_15005", new object[] { reqMsgBody.result, 0, 0, 0u }));
        }
        else if (serverMsg.code == 53001 || serverMsg.code == 53010 || serverMsg.code == 53002)
        {
            ZEventCenter.DispatchEvent(new ZEvent("PVP_ArenaResult_15005", new object[] { 0u, 0, 0, 0u }));
        }
    }

    // 16613 排行信息
    public void ReqRankInfo(uint teamID, uint rankType, uint startIndex, int endIndex)
    {
        // The rank type and startIndex are echoed back and stored by ResRankInfo together with the
        // rows.
        Request16613 requestMsg = new Request16613();
        requestMsg.teamID = teamID;
        requestMsg.rankType = rankType;
        requestMsg.startIndex = startIndex;
        requestMsg.endIndex = endIndex;

        JsClient.instance.Request("16613", requestMsg);
    }
    /// <summary>
    /// A reply with code 0 and no body empties the rank array and both self ranks. For rank type 3
    /// it also empties the top list, so no earlier ranking stays shown. With a body, curTeamID is
    /// updated only for rank types other than 3.
    /// </summary>
    public void ResRankInfo(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16613 reqMsgBody = (Request16613)serverMsg.self;
            // 不存在msgbody
            if (serverMsg.hasMsgbody == false)
            {
                data.rankArr = new Response16613.Rank[0];
                data.selfRank01 = new Response16613.Rank();
                data.selfRank02 = new Response16613.Rank();
                data.curRankType = reqMsgBody.rankType;
                data.rankStartIndex = reqMsgBody.startIndex;
                if (data.curRankType == 3)
                {
                    data.topRankArr = new Response16613.Rank[0];
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSARENA5V5_UPDATE"));
            }
            else
            {
                Response16613 responseMsgBody = (Response16613)serverMsg.msgBody;
                data.curRankType = reqMsgBody.rankType;
                data.rankStartIndex = reqMsgBody.startIndex;
                if (data.curRankType != 3)
                {
                    data.curTeamID = reqMsgBody.teamID;
                }
                if (responseMsgBody.roleList != null && responseMsgBody.roleList.Length > 0)
                {
                    data.rankArr = responseMsgBody.roleList;
                    // topRankArr is replaced only for type 3 when the first row has rank 1. A
                    // type-3 page that starts lower, for example at rank 21, leaves topRankArr
                    // unchanged.
                    if (data.curRankType == 3 && responseMsgBody.roleList[0].rank == 1)
                    {
                        data.topRankArr = responseMsgBody.roleList;
                    }
                }
                else
                {
                    data.rankArr = new Response16613.Rank[0];
                    if (data.curRankType == 3)
                    {
                        data.topRankArr = new Response16613.Rank[0];
                    }
                }
                // rank holds up to two self entries: index 0 goes to selfRank01 and index 1 to
                // selfRank02. Any entry that is missing becomes a new empty Rank, so a length of 1
                // sets selfRank01 and resets selfRank02.
                if (responseMsgBody.rank != null)
                {
                    if (responseMsgBody.rank.Length > 0)
                    {
                        data.selfRank01 = responseMsgBody.rank[0];
                    }
                    else
                    {
                        data.selfRank01 = new Response16613.Rank();
                    }
                    if (responseMsgBody.rank.Length > 1)
                    {
                        data.selfRank02 = responseMsgBody.rank[1];
                    }
                    else
                    {
                        data.selfRank02 = new Response16613.Rank();
                    }
                }
                else
                {
                    data.selfRank01 = new Response16613.Rank();
                    data.selfRank02 = new Response16613.Rank();
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSARENA5V5_UPDATE"));
            }
        }
    }

    // 16615 比分
    public void ReqScore(uint teamID)
    {
        Request16615 requestMsg = new Request16615();
        requestMsg.teamID = teamID;
        JsClient.instance.Request("16615", requestMsg);
    }
    /// <summary>
    /// A reply without a body passes null to AnalyseWinOrLoseBy16615 for every unit in the
    /// requested team's list, and a body passes its records. Only teams 1 and 2 are updated, but
    /// the event fires for any team id.
    /// </summary>
    public void ResScore(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Request16615 reqMsgBody = (Request16615)serverMsg.self;
            // 比赛还未开始
            if (serverMsg.hasMsgbody == false)
            {
                if (reqMsgBody.teamID == 1)
                {
                    for (int i = 0; i < data.enemyOneList.Count; i++)
                    {
                        data.enemyOneList[i].AnalyseWinOrLoseBy16615(null);
                    }
                }
                else if(reqMsgBody.teamID == 2)
                {
                    for (int i = 0; i < data.enemyTwoList.Count; i++)
                    {
                        data.enemyTwoList[i].AnalyseWinOrLoseBy16615(null);
                    }
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSARENA5V5_UPDATE"));
            }
            else
            {
                Response16615 responseMsgBody = (Response16615)serverMsg.msgBody;
                if (reqMsgBody.teamID == 1)
                {
                    for (int i = 0; i < data.enemyOneList.Count; i++)
                    {
                        data.enemyOneList[i].AnalyseWinOrLoseBy16615(responseMsgBody.records);
                    }
                }
                else if (reqMsgBody.teamID == 2)
                {
                    for (int i = 0; i < data.enemyTwoList.Count; i++)
                    {
                        data.enemyTwoList[i].AnalyseWinOrLoseBy16615(responseMsgBody.records);
                    }
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSARENA5V5_UPDATE"));
            }
        }
    }

    // 16619 关闭报名
    public void ReqCloseSign()
    {
        Request16619 requestMsg = new Request16619();
        JsClient.instance.Request("16619", requestMsg);
    }
    /// <summary>
    /// Mirrors ResSign: it stores the returned group ids and shows float text 43141.
    /// </summary>
    public void ResCloseSign(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16619 responseMsgBody = (Response16619)serverMsg.msgBody;
            data.team1GroupID = responseMsgBody.teamGroupID;
            data.team2GroupID = responseMsgBody.teamGroupID2;
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTP_Text, 0, new object[] { JSUtil.FormatUIString(43141) });
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_CROSSARENA5V5_UPDATE"));
        }
    }

    // 16621 一键战斗
    public void ReqOneKeyFight()
    {
        Request16621 requestMsg = new Request16621();
        // curTeamID comes from the last 16605 reply, or from the last 16613 reply whose rank type
        // was not 3.
        requestMsg.teamID = data.curTeamID;
        JsClient.instance.Request("16621", requestMsg);
    }
    /// <summary>
    /// On success it re-requests group info for the same team so the enemy list is refreshed,
    /// stores the records with null turned into an empty array, and opens the sweep face. Any
    /// failure only empties sweepArr, so it never keeps records from an earlier sweep.
    /// </summary>
    public void ResOneKeyFight(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.hasMsgbody)
        {
            Response16621 responseMsgBody = (Response16621)serverMsg.msgBody;
            ReqGroupInfo(data.curTeamID);
            if (responseMsgBody.records != null)
            {
                data.sweepArr = responseMsgBody.records;
            }
            else
            {
                data.sweepArr = new Response16621.Record[0];
            }
            ALDAREX.FaceCenter.OpenCrossArena5V5SweepFace();
        }
        else
        {
            data.sweepArr = new Response16621.Record[0];
        }
    }
}
