/*
 * Handles the arena's client–server messages. Init registers a handler for each numbered reply or
 * push on JsClient. Each Req method fills a request object and sends it under its code. Each
 * handler checks the result code, copies the message fields into the shared ALDAREX.GameDataMgr
 * data (arenaData, playerData, propData), and dispatches a ZEvent so panels can refresh. The class
 * keeps a little state of its own: the lazy singleton, the last requested video id and the fight
 * parameters, which SetReqArenaFightData must store before ReqArenaFight sends them. Replay text
 * is escaped into tokens on upload and mapped back on download.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;
public class MsgArena
{
    /// <summary>
    /// Created lazily by Instance on first access and reused after that; every caller shares this
    /// one object and its stored fight parameters.
    /// </summary>
    protected static MsgArena _instance;
    public static MsgArena Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgArena();
            }
            return _instance;
        }
    }
    private byte[] replayBytes;
    /// <summary>
    /// Holds the id passed to the latest ReqGetReplayData call; the handlers here do not read it.
    /// </summary>
    private string videoID = string.Empty;
    /// <summary>
    /// Handlers only run once they are registered here. A request and its reply share one code
    /// string, so Req10819 sends "10819" and Res10819 listens on "10819". The codes 10802, 10804
    /// and 10806 are pushes with no matching request in this class.
    /// </summary>
    public void Init()
    {
        JsClient.instance.AddEventListener("10801", ResArenaInfo);
        JsClient.instance.AddEventListener("10803", ResArenaFight);
        JsClient.instance.AddEventListener("10807", ResArenaOpenBox);
        JsClient.instance.AddEventListener("10809", ResArenaGetIntegralReward);
        JsClient.instance.AddEventListener("10811", ResArenaGetIntegralInfo);
        JsClient.instance.AddEventListener("10813", ResArenaBattleInfo);
        JsClient.instance.AddEventListener("10802", PushArenaHightRankReward);
        JsClient.instance.AddEventListener("10815", ResReplayData);
        JsClient.instance.AddEventListener("10817", ResGetReplayData);
        JsClient.instance.AddEventListener("11157", Res11157);
        JsClient.instance.AddEventListener("10804", Push_10804);
        JsClient.instance.AddEventListener("10806", Push_10806);
        JsClient.instance.AddEventListener("10819", Res10819);
    }

    #region 10819 竞技场VIP排行请求战斗详情

    /// <summary>
    /// 竞技场VIP排行请求战斗详情
    /// </summary>
    public void Req10819(uint roleId)
    {
        Request10819 msg = new Request10819();
        msg.rivalID = roleId;
        JsClient.instance.Request("10819", msg);
    }

    /// <summary>
    /// On success this builds a FinishData with copper, exp, honor, score and items, and sends it
    /// as the event payload. On a non-zero code the same PVP_ARENA_FINISH event goes out with no
    /// payload, so listeners must cope with missing data.
    /// </summary>
    public void Res10819(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10819 msg = (Response10819)serverMsg.msgBody;

            FinishData finishData = new FinishData();
            finishData.addCopper = msg.addCopper;
            finishData.addExp = msg.addExp;
            finishData.addHonor = msg.addHonor;
            finishData.addScores = msg.addScores;
            // The list starts empty, so listeners get an empty list rather than null when the
            // reply has no items.
            finishData.itemList = new List<FinishData.Item>();
            // Each item, where the reply has any, is copied into the finish data sent with the
            // event.
            for (int i = 0; msg.itemList != null && i < msg.itemList.Length; i++)
            {
                FinishData.Item item = new FinishData.Item();
                item.itemID = msg.itemList[i].itemID;
                item.itemNum = msg.itemList[i].itemNum;
                finishData.itemList.Add(item);
            }
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_ARENA_FINISH.ToString(), finishData));
        }
        else
        {
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_ARENA_FINISH.ToString()));
        }
    }
    #endregion



    #region 10815 回放数据上传
    /// <summary>
    /// A null or empty text returns at once and nothing is sent. Each of eight characters is
    /// swapped for a numbered *_n_* token, and ResGetReplayData reverses the same mapping. For
    /// example, "a=b c" is sent as "a*_8_*b*_3_*c". None of the tokens contain a replaced
    /// character, so the order of the Replace calls does not change the result.
    /// </summary>
    public void ReqReplayData(string jsonDatas,uint jsonType,bool isCheat=false)
    {
        if (string.IsNullOrEmpty(jsonDatas))
            return;
        Request10815 msg = new Request10815();
        msg.videoText = jsonDatas.Replace("%", "*_1_*")
                                .Replace("+", "*_2_*")
                                .Replace(" ", "*_3_*")
                                .Replace("?", "*_4_*")
                                .Replace("/", "*_5_*")
                                .Replace("&", "*_6_*")
                                .Replace("#", "*_7_*")
                                .Replace("=", "*_8_*");
        msg.videoType = jsonType;
        // The flag is 1 when isCheat is true and 0 otherwise.
        msg.flag = (uint)(isCheat?1:0);
        JsClient.instance.Request("10815", msg);
    }

    /// <summary>
    /// On success the server-assigned videoID is stored on the current other player. A failed reply
    /// changes nothing and dispatches no event.
    /// </summary>
    public void ResReplayData(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10815 msg = (Response10815)serverMsg.msgBody;
            ALDAREX.GameDataMgr.playerData.currentOtherPlayer.videoId = msg.videoID;
        }
    }
    #endregion

    #region  10817 获取回放数据
    public void ReqGetReplayData(string videoID)
    {
        this.videoID = videoID;

        Request10817 msg = new Request10817();
        msg.videoID = videoID;

        JsClient.instance.Request("10817", msg);
    }

    /// <summary>
    /// The result stays empty unless the reply succeeds. Listeners get the decoded text only when
    /// the reply succeeded and the parsed JSReplayData is not flagged abnormal. In every other case
    /// the payload is an empty string, even if an older replayData is still stored from a past
    /// call.
    /// </summary>
    public void ResGetReplayData(ServerMessage serverMsg)
    {
        string videoText = "";
        if (serverMsg.code == 0)
        {
            Response10817 msg = (Response10817)serverMsg.msgBody;

            // Reverses the token mapping from ReqReplayData, turning each *_n_* back into its
            // original character.
            videoText = msg.videoText.Replace("*_1_*", "%")
                                    .Replace("*_2_*", "+")
                                    .Replace("*_3_*", " ")
                                    .Replace("*_4_*", "?")
                                    .Replace("*_5_*", "/")
                                    .Replace("*_6_*", "&")
                                    .Replace("*_7_*", "#")
                                    .Replace("*_8_*", "=");

            ALDAREX.GameDataMgr.arenaData.replayData = new JSReplayData(videoText);
            // The flag is set only after a successful download; a failed reply leaves it
            // unchanged.
            ALDAREX.GameDataMgr.liaoTianData.IsVideoCheck = true;
        }
        if (ALDAREX.GameDataMgr.arenaData.replayData != null && !ALDAREX.GameDataMgr.arenaData.replayData.isDataAbnormal)
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.GET_REPLAYDATA.ToString(), videoText));
        else
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.GET_REPLAYDATA.ToString(), ""));
    }

    #endregion

    #region 11157 炫耀至聊天频道消息

    public void Req11157(string chatContent, string videoID)
    {
        Request11157 msg = new Request11157();
        msg.videoID = videoID;
        msg.chatContent = chatContent;
        JsClient.instance.Request("11157", msg);
    }

    /// <summary>
    /// Success shows a floating hint built from UI string 50136. A failure is silent.
    /// </summary>
    public void Res11157(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT, 0, new object[] { JSUtil.FormatUIString(50136) });
        }
    }

    #endregion

    #region Push10804 更新玩家积分

    /// <summary>
    /// Neither the code nor hasMsgbody is checked before the body is cast and the score is copied.
    /// The push raises the same event as ResArenaGetIntegralInfo, so listeners on that event
    /// refresh for both.
    /// </summary>
    private void Push_10804(ServerMessage serverMsg)
    {
        Push10804 msg = (Push10804)serverMsg.msgBody;
        ALDAREX.GameDataMgr.playerData.Score = msg.scores;
        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_AREAN_INTEGRAL_INFO.ToString()));
    }

    #endregion

    #region Push10806 更新竞技场对战记录

    private void Push_10806(ServerMessage serverMsg)
    {
        Push10806 msg = (Push10806)serverMsg.msgBody;
        // The list is replaced before the checks, so a failed or empty push leaves an empty list.
        // The event below still fires with it.
        ALDAREX.GameDataMgr.arenaData.battleLogList = new List<BattleLog>();
        if (serverMsg.code == 0 && serverMsg.hasMsgbody && msg.logList != null)
        {
            Push10806.Log[] logList = msg.logList;

            int arenaBattleLogCount = 0;
            // The key is the player ID joined with "Arena_BattleLog_Count". With no saved key the
            // count is 0, so any non-empty list received first marks the log as new.
            if (PlayerPrefs.HasKey(ALDAREX.GameDataMgr.playerData.ID + "Arena_BattleLog_Count"))
            {
                arenaBattleLogCount = PlayerPrefs.GetInt(ALDAREX.GameDataMgr.playerData.ID + "Arena_BattleLog_Count");
            }

            foreach (Push10806.Log log in logList)
            {
                BattleLog battleLog = new BattleLog();
                battleLog.roleID = log.roleID;
                battleLog.type = log.type;
                battleLog.rivalID = log.rivalID;
                battleLog.rivalName = log.rivalName;
                battleLog.rivalPower = log.rivalPower;
                battleLog.rivalIcon = log.rivalIcon;
                battleLog.changeRank = log.changeRank;
                battleLog.battleTime = log.battleTime;
                battleLog.lv = log.rivalLv;
                battleLog.videoID = log.videoID;
                battleLog.head = log.rivalHead;
                battleLog.headFrame = log.rivalHeadFrame;

                ALDAREX.GameDataMgr.arenaData.battleLogList.Add(battleLog);
            }
            // Compares against the length saved by the last push. For example, 5 saved and 7
            // received sets the flag true and saves 7; the next push of 7 sets it false. A shorter
            // list never sets it.
            ALDAREX.GameDataMgr.arenaData.isNewBattleLog = logList.Length > arenaBattleLogCount;
            PlayerPrefs.SetInt(ALDAREX.GameDataMgr.playerData.ID + "Arena_BattleLog_Count", logList.Length);
        }
        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_ARENA_BATTLE_INFO.ToString(), ALDAREX.GameDataMgr.arenaData.battleLogList));
    }

    #endregion

    #region Push10802 推送玩家竞技场排名达到钻石段位获得的钻石奖励

    /// <summary>
    /// Push10802 推送玩家竞技场排名达到钻石段位获得的钻石奖励
    /// </summary>
    public void PushArenaHightRankReward(ServerMessage serverMsg)
    {
        Push10802 msg = (Push10802)serverMsg.msgBody;

        // The list is rebuilt on every push, so it holds at most one value: addGold, and only when
        // it is above zero.
        ALDAREX.GameDataMgr.arenaData.hightRankRewards = new List<uint>();
        uint addDiamond = msg.addGold;
        if (addDiamond > 0)
            ALDAREX.GameDataMgr.arenaData.hightRankRewards.Add(addDiamond);
    }

    #endregion

    #region Req10813&Res10813 竞技场请求战斗记录

    /// <summary>
    /// Req10813 竞技场请求战斗记录
    /// </summary>
    public bool ReqArenaBattleInfo()
    {
        Request10813 msg = new Request10813();
        JsClient.instance.Request("10813", msg);

        return true;
    }

    /// <summary>
    /// Builds a new list and replaces arenaData.battleLogList with it, even on failure, where it
    /// ends up empty. Unlike Push_10806, this handler leaves isNewBattleLog and the saved count
    /// alone, and it dispatches PVP_ARENA_BATTLE_INFO with no payload.
    /// </summary>
    public void ResArenaBattleInfo(ServerMessage serverMsg)
    {
        Response10813 msg = (Response10813)serverMsg.msgBody;

        List<BattleLog> battleLogList = new List<BattleLog>();

        if (serverMsg.code == 0 && serverMsg.hasMsgbody && msg.logList != null)
        {
            Response10813.Log[] logList = msg.logList;

            foreach (Response10813.Log log in logList)
            {
                BattleLog battleLog = new BattleLog();
                battleLog.roleID = log.roleID;
                battleLog.type = log.type;
                battleLog.rivalID = log.rivalID;
                battleLog.rivalName = log.rivalName;
                battleLog.rivalPower = log.rivalPower;
                battleLog.rivalIcon = log.rivalIcon;
                battleLog.changeRank = log.changeRank;
                // This reply stores the time in a field named timespan, while the 10806 push uses
                // battleTime; both go into battleLog.battleTime.
                battleLog.battleTime = log.timespan;
                battleLog.lv = log.rivalLv;
                battleLog.videoID = log.videoID;
                battleLog.head = log.rivalHead;
                battleLog.headFrame = log.rivalHeadFrame;

                battleLogList.Add(battleLog);
            }
        }
        ALDAREX.GameDataMgr.arenaData.battleLogList = battleLogList;
        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_ARENA_BATTLE_INFO.ToString()));
    }

    #endregion

    #region Req10811&Res10811 竞技场请求积分奖励信息

    /// <summary>
    /// Req10811 竞技场请求积分奖励信息
    /// </summary>
    public bool ReqArenaGetIntegralInfo()
    {
        Request10811 msg = new Request10811();
        JsClient.instance.Request("10811", msg);

        return true;
    }

    /// <summary>
    /// Only hasMsgbody and a non-null list are checked, not the result code. The stored
    /// integralList is replaced every time, so a missing list leaves it empty.
    /// </summary>
    public void ResArenaGetIntegralInfo(ServerMessage serverMsg)
    {
        Response10811 msg = (Response10811)serverMsg.msgBody;

        List<uint> integralList = new List<uint>();

        if (serverMsg.hasMsgbody && msg.integralList != null)
        {
            uint[] integrals = msg.integralList;

            foreach (uint integral in integrals)
            {
                integralList.Add(integral);
            }
        }
        ALDAREX.GameDataMgr.arenaData.integralList = integralList;
        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_AREAN_INTEGRAL_INFO.ToString()));
    }

    #endregion

    #region Req10809&Res10809

    /// <summary>
    /// Req10809 竞技场领取积分奖励
    /// </summary>
    public void ReqArenaGetIntegralReward(uint integralId)
    {
        Request10809 msg = new Request10809();
        msg.integralID = integralId;
        JsClient.instance.Request("10809", msg);
    }

    /// <summary>
    /// On success the copper and honor entries are added to the rewards list whatever their
    /// amounts, followed by each item. The rewards face then gets an action that calls
    /// ReqArenaGetIntegralInfo, so the claim state is fetched again when that action runs. A
    /// non-zero code only logs the code and body.
    /// </summary>
    public void ResArenaGetIntegralReward(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0)
        {
            Response10809 msg = (Response10809)serverMsg.msgBody;

            #region RewardsList数据记录
            PropUnit copper = new PropUnit();
            copper.id = ItemData.COPPERID;
            copper.num = msg.addCopper;
            ALDAREX.GameDataMgr.propData.AddRewardsList(copper);

            PropUnit honor = new PropUnit();
            honor.id = ItemData.HONOR;
            honor.num = msg.addHonor;
            ALDAREX.GameDataMgr.propData.AddRewardsList(honor);

            if (msg.itemList != null)
            {
                for (int i = 0; i < msg.itemList.Length; i++)
                {
                    PropUnit propUnit = new PropUnit();
                    propUnit.id = msg.itemList[i].itemID;
                    propUnit.num = msg.itemList[i].itemNum;
                    ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
                }
            }
            Action action = () =>
            {
                ReqArenaGetIntegralInfo();
            };
            ALDAREX.FaceCenter.OpenRewardsFace(action);
            #endregion

            // This fires right after the rewards face is asked to open, before the refreshed
            // integral info arrives.
            ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_AREAN_GET_INTEGRAL_REWARD.ToString()));
        }
        else
        {
            EDebug.LogError(EString.EFormat("竞技场领取奖励  服务器返回数据：{0}\t{1}", serverMsg.code, serverMsg.msgBody));
        }
    }
    #endregion

    #region Req10803&Res10803 竞技场战斗

    /// <summary>
    /// req10803 竞技场战斗
    /// </summary>
    /// <param name="rivalID">对手ID</param>
    /// <param name="rivalRank">对手排名</param>
    /// <param name="myRank">我的排名</param>
    public void SetReqArenaFightData(uint rivalID,uint rivalRank,uint myRank)
    {
        // ReqArenaFight reads these three fields. If they are not set first, it sends their
        // default of 0, or whatever the last call stored.
        this.rivalID = rivalID;
        this.rivalRank = rivalRank;
        this.myRank = myRank;
    }
    private uint rivalID;
    private uint rivalRank;
    private uint myRank;
    public void ReqArenaFight()
    {

        Request10803 msg = new Request10803();
        msg.rivalID = rivalID;
        msg.rivalRank = rivalRank;
        msg.myRank = myRank;
        JsClient.instance.Request("10803", msg);
    }

    /// <summary>
    /// The buff flags are set only on a successful reply with a body. The player's winning gives
    /// HeroMgr the buff and clears NpcMgr's; any other winner does the reverse.
    /// </summary>
    public void ResArenaFight(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 &&serverMsg.hasMsgbody)
        {
            Response10803 msg = (Response10803)serverMsg.msgBody;
            uint winUserId = msg.winID;
            if (winUserId == ALDAREX.GameDataMgr.playerData.ID)
            {
                NpcMgr.instance.isPowerBuff = false;
                HeroMgr.instance.isPowerBuff = true;
            }
            else
            {
                NpcMgr.instance.isPowerBuff = true;
                HeroMgr.instance.isPowerBuff = false;
            }
        }
        // This runs whatever the result, with the code passed in, so a failed reply still reaches
        // the level manager.
        ALDAREX.LevelMgr.EnterCheckPointPVP(serverMsg.code);
    }


    #endregion

    #region Req10807&Res10807 开启竞技场宝箱

    /// <summary>
    /// req10807 开启竞技场宝箱
    /// </summary>
    public void ReqArenaOpenBox()
    {
        Request10807 msg = new Request10807();

        JsClient.instance.Request("10807", msg);
    }

    /// <summary>
    /// The stored itemList is replaced only when the body and its item list are present; otherwise
    /// the previous items stay. The event is dispatched in every case.
    /// </summary>
    public void ResArenaOpenBox(ServerMessage serverMsg)
    {
        Response10807 msg = (Response10807)serverMsg.msgBody;

        if (msg != null)
        {
            if (msg.itemList != null)
            {
                Item[] items = new Item[msg.itemList.Length];
                for (int i = 0; i < items.Length; i++)
                {
                    items[i] = new Item();
                    items[i].itemID = msg.itemList[i].itemID;
                    items[i].itemNum = msg.itemList[i].itemNum;
                }

                ALDAREX.GameDataMgr.arenaData.itemList = items;
            }
        }

        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.FightArenaResultOpenBox.ToString()));
    }

    #endregion

    #region Msg_10801 竞技场信息

    public void ReqArenaInfo()
    {
        EDebug.Log("发送竞技");
        Request10801 msg = new Request10801();
        //请求竞技场信息
        JsClient.instance.Request("10801", msg);
    }

    /// <summary>
    /// A failed reply, or one with no body, returns before anything is stored or dispatched.
    /// Otherwise rank and scores are written to both arenaData and playerData so the two stay in
    /// step.
    /// </summary>
    public void ResArenaInfo(ServerMessage serverMsg)
    {
        EDebug.Log("收到协议");
        //竞技场返回信息
        if (serverMsg.code != 0 || !serverMsg.hasMsgbody)
        {
            EDebug.Log("竞技场数据为空");
            return;
        }
        Response10801 msg = (Response10801)serverMsg.msgBody;
        ALDAREX.GameDataMgr.arenaData.rank = ALDAREX.GameDataMgr.playerData.ArenaRank = msg.rank;
        ALDAREX.GameDataMgr.arenaData.power = msg.power;
        ALDAREX.GameDataMgr.arenaData.jifen = ALDAREX.GameDataMgr.playerData.Score = msg.scores;
        ALDAREX.GameDataMgr.arenaData.maxRank = msg.maxRank;
        ALDAREX.GameDataMgr.arenaData.energy = msg.energy;
        ALDAREX.GameDataMgr.arenaData.battleTimes = msg.battleTimes;
        // An existing DayRankInfo is reused and overwritten. When the reply has no day-rank block,
        // the stored value is set to null, and callers must check for that.
        if (msg.dayRankRes != null)
        {
            if (ALDAREX.GameDataMgr.arenaData.dayRankInfo == null)
            {
                ALDAREX.GameDataMgr.arenaData.dayRankInfo = new DayRankInfo();
            }
            ALDAREX.GameDataMgr.arenaData.dayRankInfo.addGold = msg.dayRankRes.addGold;
            ALDAREX.GameDataMgr.arenaData.dayRankInfo.addHonor = msg.dayRankRes.addHonor;
            ALDAREX.GameDataMgr.arenaData.dayRankInfo.dayRank = msg.dayRankRes.dayRank;
        }
        else
        {
            ALDAREX.GameDataMgr.arenaData.dayRankInfo = null;
        }
        #region 对手信息
        Response10801.RankInfo[] rankInfoList = msg.rankList;

        // With no rank list the method returns here, before the opponent dictionary is cleared and
        // before the event is sent. The old opponents then remain, and listeners hear nothing even
        // though the summary fields above were updated.
        if (rankInfoList == null)
            return;

        ALDAREX.GameDataMgr.arenaData.otherPlayerDic.Clear();
        for (int i = 0; i < rankInfoList.Length; i++)
        {
            uint rankId = rankInfoList[i].roleID;

            OtherPlayer otherPlayer = new OtherPlayer();
            otherPlayer.roleId = rankInfoList[i].roleID;
            otherPlayer.type = rankInfoList[i].type;
            otherPlayer.rank = rankInfoList[i].rank;
            // Type 1 entries are robots, filled from the PVP robot config keyed by roleId. If no
            // config is found, the entry keeps only its id, type and rank. Robots never get a
            // fightingPosDic.
            if (otherPlayer.type == 1)
            {
                otherPlayer.pvpRobotCfg = CfgMgr.Instance.GetPVProbotCfg((int)otherPlayer.roleId);
                if (otherPlayer.pvpRobotCfg != null)
                {
                    otherPlayer.power = (uint)otherPlayer.pvpRobotCfg.team_power;
                    otherPlayer.lv = (uint)otherPlayer.pvpRobotCfg.team_level;
                    otherPlayer.name = otherPlayer.pvpRobotCfg.name;
                    if (otherPlayer.fightingDic == null)
                    {
                        otherPlayer.fightingDic = new Dictionary<int, Fighting>();
                    }
                    // Each of the four robot slots with an id above 0 becomes a Fighting at
                    // location 1 to 4. Entries are keyed by hero id, so if two slots share one id,
                    // the later slot overwrites the earlier one and the dictionary keeps a single
                    // entry for it.
                    if (otherPlayer.pvpRobotCfg.robot1_id > 0)
                    {
                        Fighting fighting = null;
                        if (otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot1_id))
                        {
                            fighting = otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot1_id];
                        }
                        else
                        {
                            fighting = new Fighting();
                        }
                        fighting.heroID = otherPlayer.pvpRobotCfg.robot1_id;
                        fighting.location = 1;
                        fighting.evolveLevel = otherPlayer.pvpRobotCfg.robot1_evolve;
                        fighting.star = otherPlayer.pvpRobotCfg.robot1_star;
                        if (!otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot1_id))
                        {
                            otherPlayer.fightingDic.Add(fighting.heroID, fighting);
                        }
                        else
                        {
                            otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot1_id] = fighting;
                        }
                    }
                    if (otherPlayer.pvpRobotCfg.robot2_id > 0)
                    {
                        Fighting fighting = null;
                        if (otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot2_id))
                        {
                            fighting = otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot2_id];
                        }
                        else
                        {
                            fighting = new Fighting();
                        }
                        fighting.heroID = otherPlayer.pvpRobotCfg.robot2_id;
                        fighting.location = 2;
                        fighting.evolveLevel = otherPlayer.pvpRobotCfg.robot2_evolve;
                        fighting.star = otherPlayer.pvpRobotCfg.robot2_star;
                        if (!otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot2_id))
                        {
                            otherPlayer.fightingDic.Add(fighting.heroID, fighting);
                        }
                        else
                        {
                            otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot2_id] = fighting;
                        }
                    }
                    if (otherPlayer.pvpRobotCfg.robot3_id > 0)
                    {
                        Fighting fighting = null;
                        if (otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot3_id))
                        {
                            fighting = otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot3_id];
                        }
                        else
                        {
                            fighting = new Fighting();
                        }
                        fighting.heroID = otherPlayer.pvpRobotCfg.robot3_id;
                        fighting.location = 3;
                        fighting.evolveLevel = otherPlayer.pvpRobotCfg.robot3_evolve;
                        fighting.star = otherPlayer.pvpRobotCfg.robot3_star;
                        if (!otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot3_id))
                        {
                            otherPlayer.fightingDic.Add(fighting.heroID, fighting);
                        }
                        else
                        {
                            otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot3_id] = fighting;
                        }
                    }
                    if (otherPlayer.pvpRobotCfg.robot4_id > 0)
                    {
                        Fighting fighting = null;
                        if (otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot4_id))
                        {
                            fighting = otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot4_id];
                        }
                        else
                        {
                            fighting = new Fighting();
                        }
                        fighting.heroID = otherPlayer.pvpRobotCfg.robot4_id;
                        fighting.location = 4;
                        fighting.evolveLevel = otherPlayer.pvpRobotCfg.robot4_evolve;
                        fighting.star = otherPlayer.pvpRobotCfg.robot4_star;
                        if (!otherPlayer.fightingDic.ContainsKey(otherPlayer.pvpRobotCfg.robot4_id))
                        {
                            otherPlayer.fightingDic.Add(fighting.heroID, fighting);
                        }
                        else
                        {
                            otherPlayer.fightingDic[otherPlayer.pvpRobotCfg.robot4_id] = fighting;
                        }
                    }
                }
            }
            else
            {
                otherPlayer.name = rankInfoList[i].name;
                otherPlayer.lv = rankInfoList[i].lv;
                otherPlayer.rank = rankInfoList[i].rank;
                otherPlayer.power = rankInfoList[i].power;
                // Other players get fresh dictionaries, filled from the reply's fighting list.
                otherPlayer.fightingDic = new Dictionary<int, Fighting>();
                otherPlayer.fightingPosDic = new Dictionary<int, int>();
                Response10801.RankInfo.Fighting[] fightings = rankInfoList[i].fightingList;

                if (fightings != null)
                {
                    for (int j = 0; j < fightings.Length; j++)
                    {
                        int heroId = fightings[j].heroID;
                        // Slots with a hero id of 0 or below are left out of fightingDic but still
                        // recorded in fightingPosDic. An empty slot at location 3 with id 0, for
                        // example, maps 3 to 0. A repeated hero id or location in one list makes
                        // Add throw an ArgumentException.
                        if (heroId > 0)
                        {
                            Fighting fighting = new Fighting();
                            fighting.heroID = heroId;
                            fighting.location = fightings[j].location;
                            fighting.evolveLevel = fightings[j].evolveLevel;
                            fighting.star = fightings[j].star;
                            fighting.heroAwakenLv = fightings[j].awakeLv;

                            otherPlayer.fightingDic.Add(heroId, fighting);
                        }
                        otherPlayer.fightingPosDic.Add((int)fightings[j].location, heroId);
                    }
                }
            }
            // Keys are role ids. Two entries with the same roleID would make Add throw, and the
            // event below would then never be sent.
            ALDAREX.GameDataMgr.arenaData.otherPlayerDic.Add(rankId, otherPlayer);
        }
        #endregion

        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.PVP_ARENA_ResArenaInfo.ToString()));
    }
    
    #endregion
}
