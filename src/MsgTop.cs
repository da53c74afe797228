/*
 * Keeps one shared instance that subscribes ten reply handlers to JsClient and offers a request
 * method for each message code; the request objects get no field set except the union id for
 * 12255. A reply arrives as a ServerMessage. A nonzero code makes the handler raise TOP_INFO_ERROR
 * and return before anything is stored. Otherwise the body is cast to its typed response and its
 * rows are copied field by field into a fresh TopData.FightingPower. Each ranking handler then
 * raises TOP_INFO with a string key naming what was filled, while the union detail reply is raised
 * as TOP_UNION_INFO carrying a TopData.UnionInfo.
 */
using UnityEngine;

using CEvent;

/// <summary>
/// Client-side handler for the ranking messages. Each ranking uses the same message code for its
/// request and its reply, and the reply is copied into ALDAREX.GameDataMgr.topData before the
/// interface is told.
/// </summary>
public class MsgTop
{
    /// <summary>
    /// Backing field for Instance; it stays null until the getter is first read.
    /// </summary>
    protected static MsgTop _instance;
    /// <summary>
    /// The first read creates the instance and every later read returns that same object, so the
    /// listeners registered by Init and the request methods belong to one instance.
    /// </summary>
    public static MsgTop Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgTop();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Must run before any request is sent, because the only path from a reply to these handlers is
    /// the listener registered here for its code. Each request method sends under the same code
    /// string that is registered here, so a reply is matched to its handler by that string alone.
    /// </summary>
    public void Init()
    {
        //战斗力
        JsClient.instance.AddEventListener("10851", ResTopInfoFightPower);

        //竞技场
        JsClient.instance.AddEventListener("10853", ResTopInfoArena);

        //精英副本
        JsClient.instance.AddEventListener("10857", ResTopInfoCheckPoint);

        //等级
        JsClient.instance.AddEventListener("10855", ResTopInfoLevel);

        //军团榜
        JsClient.instance.AddEventListener("10859", Res10859);

        //军团信息
        JsClient.instance.AddEventListener("12255", Res12255);

        //试炼之门
        JsClient.instance.AddEventListener("10863", Res10863);

        //巅峰试炼
        JsClient.instance.AddEventListener("10877",Res10877);

        // The two listeners below have no label of their own; their handlers fill
        // crossBossPersionData and crossBossUnionData.
        JsClient.instance.AddEventListener("10873",Res10873);

        JsClient.instance.AddEventListener("10875",Res10875);
    }

    //试炼之门
    public void Req10863()
    {
        // No field of the request is set before it is sent under code 10863.
        Request10863 msg = new Request10863();
        JsClient.instance.Request("10863", msg);
    }
    public void Res10863(ServerMessage serverMsg)
    {
        // On any nonzero code provingGroundData is left as it was, so the interface still holds
        // the previous ranking when it receives the error event.
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        // The cast throws if the body is not a Response10863, and the handler then stops before
        // dispatching anything.
        Response10863 msg = (Response10863)serverMsg.msgBody;
        // A new object replaces the old one instead of being updated in place, so no rows from an
        // earlier reply survive into this one.
        ALDAREX.GameDataMgr.topData.provingGroundData = new TopData.FightingPower();
		// The generic power slot holds myMaxLayer here, so readers of provingGroundData must treat
		// power as a layer count rather than a combat value.
		ALDAREX.GameDataMgr.topData.provingGroundData.power = msg.myMaxLayer;
        ALDAREX.GameDataMgr.topData.provingGroundData.rank = msg.rank;

        // When rankList is null, rankList is not assigned and keeps whatever a new FightingPower
        // holds. An empty array gives a zero-length rankList.
        if(msg.rankList != null)
        {
			ALDAREX.GameDataMgr.topData.provingGroundData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];
		    for(int i=0;i<msg.rankList.Length;i++)
            {
				ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i] = new TopData.FightingPower.RankInfo();
                ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].lv = msg.rankList[i].lv;
				ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].name = msg.rankList[i].name;
                // Each row's power slot likewise holds that row's maxLayer.
                ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].power = msg.rankList[i].maxLayer;
				ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].rank = msg.rankList[i].rank;
				ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].roleID = msg.rankList[i].roleID;
				ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].vipLv = msg.rankList[i].vipLv;

                // A row whose fightingList is null keeps the default fightingList of a new
                // RankInfo; otherwise the lineup is copied entry for entry with the same length.
                if(msg.rankList[i].fightingList != null)
                {
					ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.rankList[i].fightingList.Length];
                    for(int j = 0;j<msg.rankList[i].fightingList.Length;j++)
                    {
						ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j].evolveLevel = msg.rankList[i].fightingList[j].evolveLevel;
						ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j].heroID = msg.rankList[i].fightingList[j].heroID;
						ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j].location = msg.rankList[i].fightingList[j].location;
						ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j].star = msg.rankList[i].fightingList[j].star;
                        // The wire field awakeLv is stored under the local name heroAwakenLv.
                        ALDAREX.GameDataMgr.topData.provingGroundData.rankList[i].fightingList[j].heroAwakenLv = msg.rankList[i].fightingList[j].awakeLv;
					}
                }
            }
        }
        // Raised only after the whole list is built, so a listener that reads provingGroundData on
        // this event sees the complete ranking.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "provingGroundData"));
    }

    /// <summary>
    ///巅峰试炼
    /// </summary>
    public void Req10877()
    {
        // No field of the request is set before it is sent.
        Request10877 msg = new Request10877();
        JsClient.instance.Request("10877",msg);
    }

    /// <summary>
    /// Unlike most handlers here, this one checks the body for null. A null body leaves
    /// PeakTrialData untouched, yet TOP_INFO is still raised, so listeners see the previous data.
    /// </summary>
    public void Res10877(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10877 msg = (Response10877)serverMsg.msgBody;

        if (msg != null)
        {
            // The old PeakTrialData is dropped whole. For example, a reply with three roleInfoList
            // entries yields exactly three rankList rows.
            ALDAREX.GameDataMgr.topData.PeakTrialData = new TopData.FightingPower();
            // power carries myFloorNum and rank carries the response field spelled mayRank; each
            // row's power below holds that row's floorNum.
            ALDAREX.GameDataMgr.topData.PeakTrialData.power = msg.myFloorNum;
            ALDAREX.GameDataMgr.topData.PeakTrialData.rank = msg.mayRank;

            if (msg.roleInfoList != null)
            {
                // Rows come from roleInfoList, whose fields use the names roleLv and roleName
                // instead of lv and name.
                ALDAREX.GameDataMgr.topData.PeakTrialData.rankList = new TopData.FightingPower.RankInfo[msg.roleInfoList.Length];
                for (int i = 0; i < msg.roleInfoList.Length; i++)
                {
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i] = new TopData.FightingPower.RankInfo();
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].lv = msg.roleInfoList[i].roleLv;
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].name = msg.roleInfoList[i].roleName;
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].power = msg.roleInfoList[i].floorNum;
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].rank = msg.roleInfoList[i].rank;
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].roleID = msg.roleInfoList[i].roleID;
                    ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].vipLv = msg.roleInfoList[i].vipLv;

                    if (msg.roleInfoList[i].fightingList != null)
                    {
                        ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.roleInfoList[i].fightingList.Length];
                        for (int j = 0; j < msg.roleInfoList[i].fightingList.Length; j++)
                        {
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j].evolveLevel = msg.roleInfoList[i].fightingList[j].evolveLevel;
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j].heroID = msg.roleInfoList[i].fightingList[j].heroID;
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j].location = msg.roleInfoList[i].fightingList[j].location;
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j].star = msg.roleInfoList[i].fightingList[j].star;
                            ALDAREX.GameDataMgr.topData.PeakTrialData.rankList[i].fightingList[j].heroAwakenLv = msg.roleInfoList[i].fightingList[j].awakeLv;
                        }
                    }
                }
            }
        }

        // Raised on every successful code, including the null-body case above.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "PeakTrialData"));
    }

    /// <summary>
    /// 军团信息（军团头像、公告等）
    /// </summary>
    public void Req12255(uint id)
    {
        // The union id is the only field this request sets.
        Request12255 msg = new Request12255();
        msg.unionID = id;
        JsClient.instance.Request("12255", msg);
    }
    /// <summary>
    /// Success is tested first here and the error branch comes last. The reply is not stored in
    /// topData; it is handed to listeners only through the event payload.
    /// </summary>
    public void Res12255(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response12255 msg = (Response12255)serverMsg.msgBody;

            // A fresh UnionInfo is built for each reply, so a listener that keeps the payload does
            // not see it changed by later replies.
            TopData.UnionInfo unionInfo = new TopData.UnionInfo();
            unionInfo.announcement = msg.announcement;
            unionInfo.banner = msg.banner;
            unionInfo.masterID = msg.masterID;
            unionInfo.masterName = msg.masterName;
            unionInfo.unionLv = msg.unionLv;
            unionInfo.unionName = msg.unionName;
            unionInfo.unionNum = msg.unionNum;
            // Listeners receive the UnionInfo object itself as the event argument, unlike the
            // ranking events, which carry a string key.
            ZEventCenter.DispatchEvent(new ZEvent("TOP_UNION_INFO", unionInfo));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
        }
    }

    /// <summary>
    /// 战斗力排行榜
    /// </summary>
    public void ReqTopInfoFightPower()
    {
        // No field of the request is set before it is sent under code 10851.
        Request10851 msg = new Request10851();
        JsClient.instance.Request("10851", msg);
    }
    public void ResTopInfoFightPower(ServerMessage serverMsg)
    {
        // On failure fightingPowerData keeps its previous value and only the error event is
        // raised.
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        // The cast throws if the body is of another type, and nothing is dispatched then.
        Response10851 msg = (Response10851)serverMsg.msgBody;
		// Replacing the object resets every field the code below does not set, such as level and
		// star, to what a new FightingPower holds.
		ALDAREX.GameDataMgr.topData.fightingPowerData = new TopData.FightingPower();
		ALDAREX.GameDataMgr.topData.fightingPowerData.power = msg.power;
		ALDAREX.GameDataMgr.topData.fightingPowerData.rank = msg.rank;

        // A null rankList leaves rankList unassigned, so the interface sees the player's own power
        // and rank with no rows.
        if(msg.rankList != null)
        {
			ALDAREX.GameDataMgr.topData.fightingPowerData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];
            for(int i=0;i<msg.rankList.Length;i++)
            {
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i] = new TopData.FightingPower.RankInfo();
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].lv = msg.rankList[i].lv;
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].name = msg.rankList[i].name;
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].power = msg.rankList[i].power;
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].rank = msg.rankList[i].rank;
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].roleID = msg.rankList[i].roleID;
				ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].vipLv = msg.rankList[i].vipLv;

                if(msg.rankList[i].fightingList != null)
                {
					ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.rankList[i].fightingList.Length];
                    for(int j = 0;j<msg.rankList[i].fightingList.Length;j++)
                    {
						ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j].evolveLevel = msg.rankList[i].fightingList[j].evolveLevel;
						ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j].heroID = msg.rankList[i].fightingList[j].heroID;
						ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j].location = msg.rankList[i].fightingList[j].location;
						ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j].star = msg.rankList[i].fightingList[j].star;
                        // Each lineup entry is a new Fighting object; the response entries are
                        // never stored directly.
                        ALDAREX.GameDataMgr.topData.fightingPowerData.rankList[i].fightingList[j].heroAwakenLv = msg.rankList[i].fightingList[j].awakeLv;
					}
                }
            }
        }
        // The key string matches the name of the field that was just filled.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "fightingPowerData"));
    }

    /// <summary>
    /// 竞技场排行榜
    /// </summary>
    public void ReqTopInfoArena()
    {
        // No field of the request is set before it is sent under code 10853.
        Request10853 msg = new Request10853();
        JsClient.instance.Request("10853", msg);
    }
    public void ResTopInfoArena(ServerMessage serverMsg)
    {
        // On failure arenaPVPData keeps its previous value.
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10853 msg = (Response10853)serverMsg.msgBody;
        // The arena ranking is rebuilt from scratch for each reply, and robot rows are completed
        // from local config as they are copied.
        ALDAREX.GameDataMgr.topData.arenaPVPData = new TopData.FightingPower();
        ALDAREX.GameDataMgr.topData.arenaPVPData.power = msg.power;
        ALDAREX.GameDataMgr.topData.arenaPVPData.rank = msg.rank;

        if (msg.rankList != null)
        {
            ALDAREX.GameDataMgr.topData.arenaPVPData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];
            for (int i = 0; i < msg.rankList.Length; i++)
            {
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i] = new TopData.FightingPower.RankInfo();
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].lv = msg.rankList[i].lv;
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].name = msg.rankList[i].name;
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].power = msg.rankList[i].power;
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].rank = msg.rankList[i].rank;
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].roleID = msg.rankList[i].roleID;
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].vipLv = msg.rankList[i].vipLv;
                // type is stored so the interface can also tell robot rows apart; type 1 selects
                // the config path below.
                ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].type = msg.rankList[i].type;          

                if(msg.rankList[i].type == 1)
                {//机器人
                    // For a robot row the roleID is reused as the config key, cast to int. The
                    // level and power that were copied above are then overwritten from the config.
                    JSCPVProbotCfg cfg = CfgMgr.Instance.GetPVProbotCfg((int)msg.rankList[i].roleID);
					ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].lv = (uint)cfg.team_level;
                    ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].power = (uint)cfg.team_power;

                    {
                    	// This four-slot array is allocated for every robot row. If no robot id in
                    	// the config is positive, none of the branches below replaces it, and the
                    	// row ends up with four null entries.
                    	ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[4];
                    }
                    
                    // The array length is taken from the highest positive slot. For example, with
                    // robot1_id and robot2_id positive and the other two zero, the robot4 and
                    // robot3 tests fail, the robot2 test matches, and the length is 2.
                    if(cfg.robot4_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[4];
                    }
                    else if(cfg.robot3_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[3];
                    }
                    else if(cfg.robot2_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[2];
                    }
                    else if(cfg.robot1_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[1];
                    }

                    // Each positive slot id fills the entry at the same index. Slots 1 and 2 from
                    // the example above fill entries 0 and 1, which fit the length-2 array.
                    if(cfg.robot1_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[0] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[0].heroID = cfg.robot1_id;
						// Every robot hero gets location 1 and no heroAwakenLv, so awaken level
						// stays at the default of a new Fighting.
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[0].location = 1;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[0].evolveLevel = cfg.robot1_evolve;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[0].star = cfg.robot1_star;
                    }
                    if (cfg.robot2_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[1] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[1].heroID = cfg.robot2_id;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[1].location = 1;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[1].evolveLevel = cfg.robot2_evolve;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[1].star = cfg.robot2_star;
                    }
                    if (cfg.robot3_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[2] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[2].heroID = cfg.robot3_id;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[2].location = 1;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[2].evolveLevel = cfg.robot3_evolve;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[2].star = cfg.robot3_star;
                    }
                    if (cfg.robot4_id > 0)
                    {
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[3] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[3].heroID = cfg.robot4_id;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[3].location = 1;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[3].evolveLevel = cfg.robot4_evolve;
						ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[3].star = cfg.robot4_star;
                    }

                }
                else if (msg.rankList[i].fightingList != null)
                {
                    // Rows of other types take their lineup from the reply, with the same length;
                    // a null fightingList leaves the row's default in place.
                    ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.rankList[i].fightingList.Length];
                    for (int j = 0; j < msg.rankList[i].fightingList.Length; j++)
                    {
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j].evolveLevel = msg.rankList[i].fightingList[j].evolveLevel;
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j].heroID = msg.rankList[i].fightingList[j].heroID;
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j].location = msg.rankList[i].fightingList[j].location;
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j].star = msg.rankList[i].fightingList[j].star;
                        ALDAREX.GameDataMgr.topData.arenaPVPData.rankList[i].fightingList[j].heroAwakenLv = msg.rankList[i].fightingList[j].awakeLv;
                    }
                }
            }
        }

        // Raised once after every row, robot or not, has been built.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "arenaPVPData"));
    }

    /// <summary>
    /// 等级排行榜
    /// </summary>
    public void ReqTopInfoLevel()
    {
        // No field of the request is set before it is sent under code 10855.
        Request10855 msg = new Request10855();
        JsClient.instance.Request("10855", msg);
    }
    public void ResTopInfoLevel(ServerMessage serverMsg)
    {
        // On failure LevelData keeps its previous value.
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10855 msg = (Response10855)serverMsg.msgBody;
        ALDAREX.GameDataMgr.topData.LevelData = new TopData.FightingPower();
		// For this ranking the player's own value goes into level rather than power.
		ALDAREX.GameDataMgr.topData.LevelData.level = msg.level;
		ALDAREX.GameDataMgr.topData.LevelData.rank = msg.rank;

        if(msg.rankList != null)
        {
			ALDAREX.GameDataMgr.topData.LevelData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];
            for(int i=0;i<msg.rankList.Length;i++)
            {
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i] = new TopData.FightingPower.RankInfo();
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i].lv = msg.rankList[i].lv;
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i].name = msg.rankList[i].name;
				// Rows get no power here; each row's lv is the ranked value for this list.
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i].rank = msg.rankList[i].rank;
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i].roleID = msg.rankList[i].roleID;
				ALDAREX.GameDataMgr.topData.LevelData.rankList[i].vipLv = msg.rankList[i].vipLv;

                if(msg.rankList[i].fightingList != null)
                {
					ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.rankList[i].fightingList.Length];
                    for(int j = 0;j<msg.rankList[i].fightingList.Length;j++)
                    {
						ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j].evolveLevel = msg.rankList[i].fightingList[j].evolveLevel;
						ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j].heroID = msg.rankList[i].fightingList[j].heroID;
						ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j].location = msg.rankList[i].fightingList[j].location;
						ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j].star = msg.rankList[i].fightingList[j].star;
                        ALDAREX.GameDataMgr.topData.LevelData.rankList[i].fightingList[j].heroAwakenLv = msg.rankList[i].fightingList[j].awakeLv;
					}
                }
            }
        }
        // The key string matches the LevelData field that was just filled.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "LevelData"));
    }

    /// <summary>
    /// 精英副本排行榜
    /// </summary>
    public void ReqTopInfoCheckPoint()
    {
        // No field of the request is set before it is sent under code 10857.
        Request10857 msg = new Request10857();
        JsClient.instance.Request("10857", msg);
    }
    public void ResTopInfoCheckPoint(ServerMessage serverMsg)
    {
        // On failure CheckPointData keeps its previous value.
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10857 msg = (Response10857)serverMsg.msgBody;
        ALDAREX.GameDataMgr.topData.CheckPointData = new TopData.FightingPower();
		// The player's own score for this ranking is a star count, stored in star; each row also
		// stores star instead of power.
		ALDAREX.GameDataMgr.topData.CheckPointData.star = msg.star;
		ALDAREX.GameDataMgr.topData.CheckPointData.rank = msg.rank;

        if(msg.rankList != null)
        {
			ALDAREX.GameDataMgr.topData.CheckPointData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];
            for(int i=0;i<msg.rankList.Length;i++)
            {
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i] = new TopData.FightingPower.RankInfo();
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].lv = msg.rankList[i].lv;
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].name = msg.rankList[i].name;
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].star = msg.rankList[i].star;
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].rank = msg.rankList[i].rank;
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].roleID = msg.rankList[i].roleID;
				ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].vipLv = msg.rankList[i].vipLv;

                if(msg.rankList[i].fightingList != null)
                {
					ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList = new TopData.FightingPower.Fighting[msg.rankList[i].fightingList.Length];
                    for(int j = 0;j<msg.rankList[i].fightingList.Length;j++)
                    {
						ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j] = new TopData.FightingPower.Fighting();
						ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j].evolveLevel = msg.rankList[i].fightingList[j].evolveLevel;
						ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j].heroID = msg.rankList[i].fightingList[j].heroID;
						ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j].location = msg.rankList[i].fightingList[j].location;
						ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j].star = msg.rankList[i].fightingList[j].star;
                        ALDAREX.GameDataMgr.topData.CheckPointData.rankList[i].fightingList[j].heroAwakenLv = msg.rankList[i].fightingList[j].awakeLv;
					}
                }
            }
        }
        // The key string matches the CheckPointData field that was just filled.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "CheckPointData"));
    }

    /// <summary>
    /// 军团榜
    /// </summary>
    public void Req10859()
    {
        // No field of the request is set before it is sent under code 10859.
        Request10859 msg = new Request10859();
        JsClient.instance.Request("10859", msg);
    }
    public void Res10859(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10859 msg = (Response10859)serverMsg.msgBody;
        // The old unionData is replaced before the body is checked, so a null body still leaves a
        // fresh, empty object in place and TOP_INFO is raised with it.
        ALDAREX.GameDataMgr.topData.unionData = new TopData.FightingPower();

        if (msg != null)
        {
            // Only the player's rank is set from the reply; no power value is set for the union
            // ranking.
            ALDAREX.GameDataMgr.topData.unionData.rank = msg.rank;

            if (msg.rankList != null)
            {
                ALDAREX.GameDataMgr.topData.unionData.rankList = new TopData.FightingPower.RankInfo[msg.rankList.Length];

                for (int i = 0; i < msg.rankList.Length; i++)
                {
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i] = new TopData.FightingPower.RankInfo();
                    // Union rows reuse the role fields: roleID holds the union id, name the union
                    // name and lv the union level.
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].roleID = msg.rankList[i].unionID;
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].name = msg.rankList[i].unionName;
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].lv = msg.rankList[i].unionLv;
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].unionExp = msg.rankList[i].unionExp;
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].rank = msg.rankList[i].rank;
                    // The player's own rank is copied into every row. For example, msg.rank 7
                    // gives myRank 7 on each row, so a single row carries everything needed to
                    // show both positions.
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].myRank = msg.rank;
                    // The union banner is stored in icon.
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].icon = msg.rankList[i].banner;
                    ALDAREX.GameDataMgr.topData.unionData.rankList[i].masterName = msg.rankList[i].masterName;
                }
            }
        }


        // Raised on every successful code, whether or not the body held rows.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "unionData"));
    }

    /// <summary>
    /// 跨服boss榜 个人排行榜信息
    /// </summary>
    public void Req10873()
    {
        // No field of the request is set before it is sent under code 10873.
        Request10873 msg = new Request10873();
        JsClient.instance.Request("10873", msg);
    }
    public void Res10873(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10873 msg = (Response10873)serverMsg.msgBody;
        // A new object is stored before the body is checked, so the player's rank, power and star
        // keep the defaults of a new FightingPower unless a matching row is found below.
        ALDAREX.GameDataMgr.topData.crossBossPersionData = new TopData.FightingPower();

        // A null body or a null roleInfoList leaves rankList unassigned, and the event below is
        // still raised.
        if (msg != null && msg.roleInfoList != null)
        {
            ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList = new TopData.FightingPower.RankInfo[msg.roleInfoList.Length];
            for (int i = 0; i < msg.roleInfoList.Length; i++)
            {
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i] = new TopData.FightingPower.RankInfo();
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].score = msg.roleInfoList[i].score;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].rank = msg.roleInfoList[i].rank;
                // Only a belongBuffState of exactly 1 counts as true; any other value gives false.
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].isBelongBuff = msg.roleInfoList[i].belongBuffState == 1 ? true : false;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].unionName = msg.roleInfoList[i].unionName;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].power = msg.roleInfoList[i].power;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].roleID = msg.roleInfoList[i].roleID;
                // pictureID and profileID from the wire are stored as headID and headFrame.
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].headID = msg.roleInfoList[i].pictureID;
				ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].headFrame = msg.roleInfoList[i].profileID;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].name = msg.roleInfoList[i].roleName;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].lv = msg.roleInfoList[i].roleLv;
                ALDAREX.GameDataMgr.topData.crossBossPersionData.rankList[i].inspireCount = msg.roleInfoList[i].inspireTimes;
                //自己
                if (msg.roleInfoList[i].roleID == ALDAREX.GameDataMgr.playerData.ID)
                {
                    // A row whose roleID equals the player's ID also fills the top-level fields,
                    // with score going into star. If the player appears in more than one row, the
                    // last match wins.
                    ALDAREX.GameDataMgr.topData.crossBossPersionData.rank = msg.roleInfoList[i].rank;
                    ALDAREX.GameDataMgr.topData.crossBossPersionData.power = msg.roleInfoList[i].power;
                    ALDAREX.GameDataMgr.topData.crossBossPersionData.star = msg.roleInfoList[i].score;
                }
            }
        }


        // The event key is CrossBossPersionTopItem rather than the field name, so listeners must
        // test for this string to pick up crossBossPersionData.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "CrossBossPersionTopItem"));
    }

    /// <summary>
    /// 跨服boss军团榜
    /// </summary>
    public void Req10875()
    {
        // No field of the request is set before it is sent under code 10875.
        Request10875 msg = new Request10875();
        JsClient.instance.Request("10875", msg);
    }
    public void Res10875(ServerMessage serverMsg)
    {
        if (serverMsg.code != 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO_ERROR"));
            return;
        }

        Response10875 msg = (Response10875)serverMsg.msgBody;
        // As with the personal list, the new object is stored first, so rank keeps its default
        // unless a row with the player's union id is found.
        ALDAREX.GameDataMgr.topData.crossBossUnionData = new TopData.FightingPower();

        // A null body or a null unionInfoList leaves rankList unassigned; the event is raised
        // either way.
        if (msg != null && msg.unionInfoList != null)
        {
            ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList = new TopData.FightingPower.RankInfo[msg.unionInfoList.Length];
            for (int i = 0; i < msg.unionInfoList.Length; i++)
            {
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i] = new TopData.FightingPower.RankInfo();
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].unionID = msg.unionInfoList[i].unionID;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].score = msg.unionInfoList[i].unionScore;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].rank = msg.unionInfoList[i].unionRank;
                // Only a belongBuffState of 1 maps to true.
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].isBelongBuff = msg.unionInfoList[i].belongBuffState == 1 ? true : false;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].unionLv = msg.unionInfoList[i].unionLv;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].unionName = msg.unionInfoList[i].unionName;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].overAllPower = msg.unionInfoList[i].overAllPower;
                ALDAREX.GameDataMgr.topData.crossBossUnionData.rankList[i].icon = msg.unionInfoList[i].banner;

                // The player's union rank is taken from the row whose unionID equals
                // playerData.UnionID; with no such row the top-level rank keeps its default.
                if(msg.unionInfoList[i].unionID == ALDAREX.GameDataMgr.playerData.UnionID)
                {
					ALDAREX.GameDataMgr.topData.crossBossUnionData.rank = msg.unionInfoList[i].unionRank;
                }
            }
        }


        // Listeners must match the CrossBossUnionTopItem key to read crossBossUnionData.
        ZEventCenter.DispatchEvent(new ZEvent("TOP_INFO", "CrossBossUnionTopItem"));
    }
}
