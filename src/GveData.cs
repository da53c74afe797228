/*
 * Keeps the client-side state for a team dungeon mode: chapter tables built once from config, the
 * team roster, per-scene progress, buffs, friend invitations, join requests and a paged list of
 * open teams. The constructor subscribes to global events and builds the config tables, so their
 * order matters. Every full server snapshot (PushAllFBInfo, ResReLine, ResJoinTeam,
 * PushBeginFighting, PushChapterFail) runs the same sequence: ReInitServerData, AnalysisFBData,
 * AnalysisPlayerData per role then ComperPlayerChange, AnalysisCustomsData and AnalysisWinData per
 * scene, and finally AnalysisBuffData into _list followed by ComperBuffChange. Player-facing
 * notices are queued in cacheTips and shown one at a time by ZUpdate, and QuitTeam puts all team
 * state back to its not-in-team values.
 */
using System.Collections.Generic;
using ZMG;
using CEvent;

public class GveData
{
    public const int NOLIMIT_INT = -1;
    public const string NOLIMIT_STR = "-1";
    public const double CLICKBTN_LIMITTIME = 1;

    /// <summary>
    /// Filled in ReadLimitCfg from the level of function config 123; GetOnLineBuddy lists only
    /// friends at or above this level.
    /// </summary>
    public int MINGVEOPENLV;
    /// <summary>
    /// Set to 4 here and set to 4 again in ReadLimitCfg.
    /// </summary>
    public int MaxTeamPlayer = 4;
    /// <summary>
    /// All four limits are read from config in ReadLimitCfg. ResIsOffLine compares the seconds
    /// since the last disconnect against RELINE_LIMITTIME and OFFLINEQUIT_LIMITTIME.
    /// </summary>
    public double RELINE_LIMITTIME;
    public double OFFLINEQUIT_LIMITTIME;
    public double INVITIONFRIENDS_LIMITTIME;
    public double POPUP_INVITIONTIPS_LIMITTIME;

    /// <summary>
    /// FIFO of ready-made tip strings. ZUpdate shows at most one every 1.3 seconds of server time,
    /// and OnLogout and QuitTeam empty it.
    /// </summary>
    public Queue<string> cacheTips = new Queue<string>();
    /// <summary>
    /// Last panel recorded by ChangeUiData. Only panels whose config VO has a reID are recorded,
    /// and QuitTeam closes this panel before the ones in reList.
    /// </summary>
    public PanelVO uiData;
    /// <summary>
    /// Every checkpoint config key, filled once by CacheGveSceneID. IsGveCheckPoint checks scene
    /// IDs against this list.
    /// </summary>
    public List<int> gveCheckIDList = new List<int>();
    /// <summary>
    /// Latest buff snapshot keyed first by effectCustomID (the scene the buff belongs to) and then
    /// by buffID. ComperBuffChange clears and rebuilds it on every snapshot.
    /// </summary>
    public Dictionary<uint, Dictionary<uint, GveBuffInfo>> BuffDic = new Dictionary<uint, Dictionary<uint, GveBuffInfo>>();
    /// <summary>
    /// Buff IDs currently applied to combat through CombatJSMgr. ComperBuffChange adds and removes
    /// entries, and ListenerQuitFight clears the list.
    /// </summary>
    public List<uint> battleBuffIDList = new List<uint>();
    /// <summary>
    /// Flat list of every buffID in the latest snapshot, in message order, rebuilt together with
    /// BuffDic.
    /// </summary>
    public List<uint> BuffIDList = new List<uint>();
    /// <summary>
    /// Chapter id to chapter data. These are the same instances that TypeDic holds, so server data
    /// written here also shows up through TypeDic.
    /// </summary>
    public Dictionary<int, GveChapterData> ChapterDic = new Dictionary<int, GveChapterData>();
    /// <summary>
    /// fuben_type, then chapter_name, then that chapter's rows sorted by ascending difficult_type
    /// (see TypeDicSort).
    /// </summary>
    public Dictionary<int, Dictionary<string, List<GveChapterData>>> TypeDic = new Dictionary<int, Dictionary<string, List<GveChapterData>>>();
    /// <summary>
    /// Team panels that were opened in open mode. QuitTeam closes them in reverse order, and
    /// ListenerQuitScene forgets them.
    /// </summary>
    public List<PanelID> reList = new List<PanelID>();
    /// <summary>
    /// Empty when not in a team. CheckCacheAuditTeamID only auto-joins while this is empty.
    /// </summary>
    public string selfTeamUid = "";
    public bool isInAudit;
    public List<GvePlayerData> playerList = new List<GvePlayerData>();
    /// <summary>
    /// Error is the not-in-team value: QuitTeam resets to it, and invitations are queued or
    /// auto-joined only while it holds.
    /// </summary>
    public GveFBState FBState = GveFBState.Error;
    /// <summary>
    /// Both flags are set by AddChellgeID when the entered scene is a checkpoint. isInGveFighting
    /// is cleared by ListenerQuitFight on win or loss, while isInGveFightScene stays set until
    /// EV_EXITCHECKPOINTSCENE arrives.
    /// </summary>
    public bool isInGveFightScene;
    public bool isInGveFighting;
    /// <summary>
    /// Set by OnLogout during a fight and cleared on the next scene entry. GameWin then reports 0
    /// instead of 1 to ReqOutScene.
    /// </summary>
    public bool isoffLineInFighting;

    /// <summary>
    /// Every assignment of true dispatches EV_GVEINVITATIONFRIENDTIPS, even if the value was
    /// already true. The event reaches CheckFriendInvitation, so queued invitations pop up once the
    /// main UI is back.
    /// </summary>
    public bool isInMainUI
    {
        get { return _isInMainUI; }
        set
        {
            _isInMainUI = value;
            if (_isInMainUI)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEINVITATIONFRIENDTIPS"));
            }
        }
    }
    /// <summary>
    /// Setting true fires the same invitation event as isInMainUI. AddChellgeID clears it, and
    /// AnalysisCustomsData only queues kill tips while it is true.
    /// </summary>
    public bool isInGveUI
    {
        get { return _isInGveUI; }
        set
        {
            _isInGveUI = value;

            if (_isInGveUI)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEINVITATIONFRIENDTIPS"));
            }
        }
    }
    /// <summary>
    /// Scene IDs entered, with no duplicates. Element 0 is treated as the current scene by
    /// ReqOutScene calls and by the combat buff matching in ComperBuffChange.
    /// </summary>
    public List<uint> chellgeSceneIDList = new List<uint>();
    /// <summary>
    /// kill_bg strings queued by AnalysisCustomsData when a scene moves from challenging to a win
    /// state. Cleared on scene entry, fight start, chapter end and QuitTeam.
    /// </summary>
    public Queue<string> killtips = new Queue<string>();
    /// <summary>
    /// Previous state of each scene, used to spot the challenging-to-won transition. Seeded from
    /// current scene states by PushBeginFighting and by a requested reline.
    /// </summary>
    public Dictionary<int, GveSceneState> cacheKillState = new Dictionary<int, GveSceneState>();
    /// <summary>
    /// pushChapterStart is set by PushBeginFighting. pushChapterEnd and chapterResult are set by
    /// PushChapterFail, and the delayed check in ListenerEnterScene reads them to force a quit.
    /// </summary>
    public bool pushChapterStart;
    public bool pushChapterEnd;
    public ChapterResult chapterResult;

    /// <summary>
    /// Per fuben_type, the chapter_name of the first config row seen with pre_chapter -1.
    /// GetStartChapterListByType and GetChapterIDByReverse look names up here.
    /// </summary>
    public Dictionary<int, string> startChapterAtType = new Dictionary<int, string>();
    /// <summary>
    /// Per fuben_type, the chapter_name of the first row seen whose id+1 row has a different
    /// difficult_type or does not exist. Every GveChapterData holds a reference to this same
    /// dictionary.
    /// </summary>
    public Dictionary<int, string> endChapterAtType = new Dictionary<int, string>();
    /// <summary>
    /// MaxTypeNum is the number of fuben types in TypeDic. MaxTogNum is the highest difficult_type
    /// in any chapter row.
    /// </summary>
    public int MaxTypeNum;
    public int MaxTogNum;

    public GveCreatFBInfo CreatFBInfo = new GveCreatFBInfo();

    /// <summary>
    /// Server time at which ZUpdate last checked the tip queue. Reset to 0 on logout and QuitTeam
    /// so the next tip shows at once.
    /// </summary>
    private double _lastPlayTipsTime;
    /// <summary>
    /// fuben_type to weekly counters. ResWeekInfo and PushWeekInfo replace the whole dictionary
    /// whenever they get a non-null list.
    /// </summary>
    private Dictionary<int, GveWeekInfo> _weekInfoDic = new Dictionary<int, GveWeekInfo>();

    public double fbCreatTime;
    /// <summary>
    /// Backing field for curCustomsChapterID, whose setter also reloads curChapterCfg.
    /// </summary>
    private int _curCustomsChapterID;
    public JSCGVEChapterCfg curChapterCfg;
    public double lastOpenBoxTime;
    public double LEFT_GETPROP_TIME = 20000;
    public int alreadyMoneyRewardNum;
    /// <summary>
    /// ReadLimitCfg creates one GveRewardBox per number from 1 to MaxFalseRewardNum in
    /// falseRewardList. QuitTeam clears each box but keeps the list.
    /// </summary>
    public int MaxFalseRewardNum = 8;
    public int MaxFreeRewardNum = 2;
    public List<GveRewardBox> falseRewardList = new List<GveRewardBox>();
    public List<GveRewardBox> trueRewardList = new List<GveRewardBox>();
    /// <summary>
    /// Parsed in ReadLimitCfg from config 1536 as "key,value" pairs separated by semicolons.
    /// nextOpenMoneyNum reads the entry for the next box count.
    /// </summary>
    public Dictionary<int, int> MoneyDic = new Dictionary<int, int>();

    /// <summary>
    /// Written as field 0 of every packed team broadcast. AnalysisRadioTeamData only parses text
    /// that contains it.
    /// </summary>
    public const string TEANUBVITATION_KEY = "guidkey084fs3617a15ccd9748840424f29cc08f4";
    /// <summary>
    /// Number of invitations rejected in the invitation dialog. At 3 or more, CheckFriendInvitation
    /// shows a one-time prompt and sets isRepulseTip.
    /// </summary>
    public int repulseNum;
    public bool isRepulseTip;
    /// <summary>
    /// True while an invitation dialog is on screen, so CheckFriendInvitation opens only one at a
    /// time.
    /// </summary>
    public bool isInvationing;
    /// <summary>
    /// Invitations waiting to be shown, filled by AddFriendInvationInfo and emptied by
    /// ClearFriendInvationInfo.
    /// </summary>
    public Queue<GveInvationInfo> friendInvationQueue = new Queue<GveInvationInfo>();
    public double lastSendRadioTime;
    public double WORLDRADIO_LIMITTIME;
    /// <summary>
    /// Team uid to the server time when IsCanReqRadioTeam last returned true for that team.
    /// </summary>
    public Dictionary<string, double> lastReqRadioTeamTimeDic = new Dictionary<string, double>();

    public bool isGveOpen;
    public bool isOpenEnterFace;
    public bool isReqReLine;
    public bool isNeedOpenFace;
    /// <summary>
    /// Set and then reset to 0 within ResIsOffLine.
    /// </summary>
    public double lastOffLineTime;
    public bool isInLiaoTianFace;

    /// <summary>
    /// Scratch buffer that the snapshot handlers clear and refill with AnalysisBuffData before
    /// passing it to ComperBuffChange.
    /// </summary>
    private List<GveBuffInfo> _list = new List<GveBuffInfo>();
    /// <summary>
    /// Scratch buffer reused by GetMoneyReward to hand rewards to propData.
    /// </summary>
    private List<PropUnit> _propList = new List<PropUnit>();

    #region 界面
    public const string selectPowerItemName = "UI/GveTeamFbUI/selectItem_go.prefab";
    #endregion

    #region Server
    /// <summary>
    /// Team list paging: MaxResTeamInfoNum is teams per page (config 1500), MaxTeamNum_Server is
    /// the server's total, alreadyReqAreaID is the highest page requested so far, and curAreaID is
    /// the page refreshed once all pages have been requested.
    /// </summary>
    public int AskTeam_LimitTime;
    public int MaxResTeamInfoNum;
    public int curAreaID;
    public int alreadyReqAreaID;
    public int MaxTeamNum_Server;
    public double lastCheckTeamAreaIDTime;
    public List<GveAskTeamInfo> askTeamList = new List<GveAskTeamInfo>();
    /// <summary>
    /// Global team position (page * MaxResTeamInfoNum + offset) to team info. Entries at or past
    /// the server total are dropped after each page arrives.
    /// </summary>
    private Dictionary<int, GveAskTeamInfo> askTeamDic_index = new Dictionary<int, GveAskTeamInfo>();
    /// <summary>
    /// One page slice of askTeamList, rebuilt by ChangeShowTeam.
    /// </summary>
    public List<GveAskTeamInfo> showTeamList = new List<GveAskTeamInfo>();

    /// <summary>
    /// reqJoinIDList keeps the order in which join requests arrived, and reqJionDic maps role ID to
    /// the latest request. The add and remove methods update both together.
    /// </summary>
    public List<uint> reqJoinIDList = new List<uint>();
    public Dictionary<uint, GveReqJoinInfo> reqJionDic = new Dictionary<uint, GveReqJoinInfo>();

    /// <summary>
    /// cacheAuditTeamID keeps teams that accepted us in order of first arrival. cacheAuditTeamIDDic
    /// keeps the latest message for each of those teams.
    /// </summary>
    public List<string> cacheAuditTeamID = new List<string>();
    public Dictionary<string, Push16408.List> cacheAuditTeamIDDic = new Dictionary<string, Push16408.List>();
    /// <summary>
    /// True while a join for the first cached team is in flight. CheckCacheAuditTeamID does nothing
    /// until ClearAuditTeamID resets it.
    /// </summary>
    public bool isCheckIng;
    #endregion

    /// <summary>
    /// Listeners are registered first, then limits and chapters are read. TypeDicSort needs the
    /// TypeDic that ReadChapterAndSceneCfg fills, so the order must stay.
    /// </summary>
    public GveData()
    {
        AddLister();
        ReadLimitCfg();
        ReadChapterAndSceneCfg();
        TypeDicSort();
        CacheGveSceneID();
    }

    public void OnInit()
    {
        // Goes through the property setter, so initialisation also dispatches the invitation-check
        // event.
        isInMainUI = true;
    }

    public void OnDestroy()
    {
        isInMainUI = false;
    }

    /// <summary>
    /// Called every frame. Example: last check at 98.5 and server time 100 gives 1.5 &gt;= 1.3, so
    /// the stamp moves to 100 and one queued tip is shown. The stamp moves even when the queue is
    /// empty, so a tip queued just after can wait up to 1.3 seconds.
    /// </summary>
    public void ZUpdate()
    {
        if (TimeMgr.serverTime - _lastPlayTipsTime >= 1.3f)
        {
            _lastPlayTipsTime = TimeMgr.serverTime;
            if (cacheTips.Count > 0)
            {
                ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_GveCommonTips, 0, 11000, cacheTips.Dequeue(), true);
            }
        }
    }

    /// <summary>
    /// Resets per-session counters and team-list paging, and dispatches EV_GVEREFTEAMLIST so list
    /// views refresh. Remembering isoffLineInFighting lets a later GameWin report the disconnect.
    /// </summary>
    public void OnLogout()
    {
        if (isInGveFighting)
        {
            isoffLineInFighting = true;
        }
        repulseNum = 0;
        isRepulseTip = false;
        _lastPlayTipsTime = 0;
        lastCheckTeamAreaIDTime = 0;
        ClearFriendInvationInfo(null);
        cacheTips.Clear();

        MaxTeamNum_Server = 0;
        alreadyReqAreaID = 0;
        askTeamList.Clear();
        askTeamDic_index.Clear();
        lastReqRadioTeamTimeDic.Clear();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEREFTEAMLIST"));
    }

    /// <summary>
    /// Forwards to each chapter, so the shared instances in TypeDic are cleared as well.
    /// </summary>
    public void ClearChapterDicServerData()
    {
        foreach (var item in ChapterDic)
        {
            item.Value.ClearServerData();
        }
    }

    public void ClearChapterDicPassedData()
    {
        foreach (var item in ChapterDic)
        {
            item.Value.ClearPassedData();
        }
    }

    /// <summary>
    /// GameLost handles both GAMELOST and EV_FIGHTINGBACK. CoerceQuitFighting dispatches
    /// EV_FIGHTINGBACK, so a forced quit also runs the loss path.
    /// </summary>
    private void AddLister()
    {
        CEvent.ZEventCenter.AddEventListener("EV_GVEINVITATIONFRIENDTIPS", CheckFriendInvitation);
        CEvent.ZEventCenter.AddEventListener("EV_GVEOPENFIGHTFACE", OpenFaceByState);
        CEvent.ZEventCenter.AddEventListener("EV_GVEFBCHELLENGEFAIL", FBFail);
        CEvent.ZEventCenter.AddEventListener("EV_GVECHAPTERCHELLENGEFAIL", ChapterEnd);
        CEvent.ZEventCenter.AddEventListener("EV_GVEREQENTERSCENE", ReqEnterScene);
        CEvent.ZEventCenter.AddEventListener("EV_GVESCENECANENTER", ResCanEnterScene);
        CEvent.ZEventCenter.AddEventListener("ENTER_FUBEN", ListenerEnterScene);
        CEvent.ZEventCenter.AddEventListener("EV_COERCEQUITFIGHTING", CoerceQuitFighting);
        CEvent.ZEventCenter.AddEventListener("EV_EXITCHECKPOINTSCENE", ListenerQuitScene);
        CEvent.ZEventCenter.AddEventListener("GAMEWIN", GameWin);
        CEvent.ZEventCenter.AddEventListener("GAMELOST", GameLost);
        CEvent.ZEventCenter.AddEventListener("EV_FIGHTINGBACK", GameLost);
        CEvent.ZEventCenter.AddEventListener("UIMgr_OPENED_NEW", ChangeUiData);
        CEvent.ZEventCenter.AddEventListener("EV_GVEHIDEINVATIONINFO", ClearFriendInvationInfo);
    }

    /// <summary>
    /// The reward-box loop runs from 1 to MaxFalseRewardNum inclusive, so with 8 it creates boxes 1
    /// through 8.
    /// </summary>
    private void ReadLimitCfg()
    {
        MaxTeamPlayer = 4;
        for (uint i = 1; i <= MaxFalseRewardNum; i++)
        {
            falseRewardList.Add(new GveRewardBox() { boxID = i });
        }
        MINGVEOPENLV = CfgMgr.Instance.GetFunctionCfg(123).level;
        MaxResTeamInfoNum = CfgMgr.Instance.GetAllConfigCfg(1500).int_value;
        INVITIONFRIENDS_LIMITTIME = CfgMgr.Instance.GetAllConfigCfg(1501).int_value;
        POPUP_INVITIONTIPS_LIMITTIME = CfgMgr.Instance.GetAllConfigCfg(1502).int_value;
        WORLDRADIO_LIMITTIME = CfgMgr.Instance.GetAllConfigCfg(1503).int_value;
        RELINE_LIMITTIME = CfgMgr.Instance.GetAllConfigCfg(1504).int_value;
        OFFLINEQUIT_LIMITTIME = CfgMgr.Instance.GetAllConfigCfg(1505).int_value;
        AskTeam_LimitTime = CfgMgr.Instance.GetAllConfigCfg(1512).int_value;

        // Example: "1,50;2,100" gives MoneyDic {1:50, 2:100}. For a repeated key the first pair
        // wins, and int.Parse throws on a malformed pair.
        string[] propTemp = JSUtil.SplitStr_semicolon(CfgMgr.Instance.GetAllConfigCfg(1536).string_value);
        foreach (var item in propTemp)
        {
            string[] gainStrAarr = JSUtil.SplitStr_commn(item);
            if (!MoneyDic.ContainsKey(int.Parse(gainStrAarr[0])))
            {
                MoneyDic.Add(int.Parse(gainStrAarr[0]), int.Parse(gainStrAarr[1]));
            }
        }
    }

    /// <summary>
    /// Runs two passes over the chapter config. The first fills startChapterAtType and
    /// endChapterAtType. The second builds TypeDic, ChapterDic and MaxTogNum, and its chapters
    /// reference the end-name dictionary filled by the first pass.
    /// </summary>
    private void ReadChapterAndSceneCfg()
    {
        foreach (var item in CfgMgr.Instance.GetGVEChapterCfgDic())
        {
            int fbType = item.Value.fuben_type;
            if (!startChapterAtType.ContainsKey(fbType))
            {
                if (item.Value.pre_chapter == -1)
                {
                    startChapterAtType.Add(fbType, item.Value.chapter_name);
                }
            }
            if (!endChapterAtType.ContainsKey(fbType))
            {
                // Example: rows 1, 2 and 3 with difficulties 1, 1 and 2. Row 1's next row has the
                // same difficulty, so it is skipped; row 2's next row differs, so row 2's name is
                // recorded.
                JSCGVEChapterCfg nextCfg = CfgMgr.Instance.GetGVEChapterCfg(item.Value.id + 1);
                // A missing next row counts as difficulty -1, so the last row of the table always
                // ends its difficulty run.
                int type_2 = nextCfg == null ? -1 : nextCfg.difficult_type;
                if (item.Value.difficult_type != type_2)
                {
                    endChapterAtType.Add(fbType, item.Value.chapter_name);
                }
            }
        }

        foreach (var item in CfgMgr.Instance.GetGVEChapterCfgDic())
        {
            if (item.Value.difficult_type > MaxTogNum)
            {
                MaxTogNum = item.Value.difficult_type;
            }

            int fbType = item.Value.fuben_type;
            string typeName = item.Value.chapter_name;
            if (!TypeDic.ContainsKey(fbType))
            {
                Dictionary<string, List<GveChapterData>> nameGroups = new Dictionary<string, List<GveChapterData>>();
                TypeDic.Add(fbType, nameGroups);
            }
            if (!TypeDic[fbType].ContainsKey(typeName))
            {
                List<GveChapterData> chapters = new List<GveChapterData>();
                TypeDic[fbType].Add(typeName, chapters);
            }
            // A new GveChapterData is created per config row and added to TypeDic even when
            // ChapterDic already has that id. In that case only the error is logged.
            GveChapterData chapterData = new GveChapterData();
            chapterData.endChapterAtType = endChapterAtType;
            chapterData.ChapterID = item.Value.id;
            TypeDic[fbType][typeName].Add(chapterData);
            if (!ChapterDic.ContainsKey(chapterData.ChapterID))
            {
                ChapterDic.Add(chapterData.ChapterID, chapterData);
            }
            else
            {
                EDebug.LogError(EString.EFormat("GVE_chapter表:id:{0}配置重复!", chapterData.ChapterID));
            }

        }

        MaxTypeNum = TypeDic.Count;
    }

    /// <summary>
    /// Sorts each name group ascending by difficult_type by subtracting the two values. Example:
    /// difficulties 3 and 1 give 2, so the second row comes first.
    /// </summary>
    private void TypeDicSort()
    {
        foreach (var typeGroup in TypeDic)
        {
            foreach (var nameGroup in typeGroup.Value)
            {
                nameGroup.Value.Sort(delegate(GveChapterData a, GveChapterData b)
                    {
                        return a.cfg.difficult_type - b.cfg.difficult_type;
                    });
            }
        }
    }

    /// <summary>
    /// Copies every checkpoint config key into gveCheckIDList, skipping repeats.
    /// </summary>
    private void CacheGveSceneID()
    {
        foreach (var item in CfgMgr.Instance.GetGVECheckpointCfgDic())
        {
            if (!gveCheckIDList.Contains(item.Key))
            {
                gveCheckIDList.Add(item.Key);
            }
        }
    }

    /// <summary>
    /// Does anything only when isInGveFighting is true and the scene has snapshot buffs. It applies
    /// each active buff to combat and records it in battleBuffIDList.
    /// </summary>
    public void BeginFightingAddBuff(int _willEnterSceneID)
    {
        if (isInGveFighting && BuffDic.ContainsKey((uint)_willEnterSceneID))
        {
            foreach (var item in BuffDic[(uint)_willEnterSceneID])
            {
                if (item.Value.isActive)
                {
                    ALDAREX.CombatJSMgr.AddBuffByID((int)item.Value.buffID);
                    battleBuffIDList.Add(item.Value.buffID);
                }
            }
        }
    }

    /// <summary>
    /// Has three phases. First, each incoming buff is marked isNew if it was absent before or went
    /// from inactive to active. Next, active buffs of the current scene (chellgeSceneIDList[0]) are
    /// synced to combat, and battle buffs missing from this snapshot are removed. Finally BuffDic
    /// and BuffIDList are rebuilt. Passing an empty list, as QuitTeam and PushChapterFail do,
    /// removes every combat buff and empties both stores.
    /// </summary>
    public void ComperBuffChange(List<GveBuffInfo> newBuffList)
    {
        List<uint> cacheID = new List<uint>();
        for (int i = 0; i < newBuffList.Count; i++)
        {
            uint cacheEffctCustomID = newBuffList[i].effectCustomID;
            uint chcheBuffID = newBuffList[i].buffID;
            GveBuffInfo newBuff = newBuffList[i];
            if (BuffDic.ContainsKey(cacheEffctCustomID) && BuffDic[cacheEffctCustomID].ContainsKey(chcheBuffID))
            {
                if (!BuffDic[cacheEffctCustomID][chcheBuffID].isActive && newBuff.isActive)
                {
                    newBuff.isNew = true;
                }
                else
                {
                    newBuff.isNew = false;
                }
            }
            else
            {
                newBuff.isNew = true;
            }
            if (isInGveFighting && chellgeSceneIDList.Count > 0 && cacheEffctCustomID == chellgeSceneIDList[0] && newBuff.isActive)
            {
                // A buff already in combat is re-applied only when its remaining time grew by at
                // least 1. Example: stored leftBuffTime 5 and new 30 gives 25 >= 1, so it is
                // treated as refreshed.
                if (battleBuffIDList.Contains(chcheBuffID))
                {
                    if ((newBuff.leftBuffTime - BuffDic[newBuff.effectCustomID][chcheBuffID].leftBuffTime) >= 1f)
                    {
                        ALDAREX.CombatJSMgr.AddBuffByID((int)chcheBuffID);
                    }
                }
                else
                {
                    battleBuffIDList.Add(chcheBuffID);
                    ALDAREX.CombatJSMgr.AddBuffByID((int)chcheBuffID);
                }
                // cacheID collects every current-scene buff that is still active. The loop below
                // removes from combat any battle buff not in it.
                cacheID.Add(chcheBuffID);
            }
        }
        for (int i = 0; i < battleBuffIDList.Count; i++)
        {
            if (!cacheID.Contains(battleBuffIDList[i]))
            {
                ALDAREX.CombatJSMgr.RemoveBuffByID((int)battleBuffIDList[i]);
                battleBuffIDList.Remove(battleBuffIDList[i]);
                // Step back after removing so the element that moved into slot i is still checked.
                i--;
            }
        }

        BuffIDList.Clear();
        BuffDic.Clear();
        // Rebuilds the snapshot stores from the new list alone. When a scene/buff pair repeats in
        // the list, the later entry replaces the earlier one only if its leftBuffTime is more than
        // 1 greater.
        for (int i = 0; i < newBuffList.Count; i++)
        {
            BuffIDList.Add(newBuffList[i].buffID);
            if (!BuffDic.ContainsKey(newBuffList[i].effectCustomID))
            {
                Dictionary<uint, GveBuffInfo> sceneBuffs = new Dictionary<uint, GveBuffInfo>();
                BuffDic.Add(newBuffList[i].effectCustomID, sceneBuffs);
            }
            if (!BuffDic[newBuffList[i].effectCustomID].ContainsKey(newBuffList[i].buffID))
            {
                BuffDic[newBuffList[i].effectCustomID].Add(newBuffList[i].buffID, newBuffList[i]);
            }
            else
            {
                if ((newBuffList[i].leftBuffTime - BuffDic[newBuffList[i].effectCustomID][newBuffList[i].buffID].leftBuffTime) > 1f)
                {
                    BuffDic[newBuffList[i].effectCustomID][newBuffList[i].buffID] = newBuffList[i];
                }
            }
        }
    }

    /// <summary>
    /// Handles EV_GVEOPENFIGHTFACE. It closes four team faces, asks the server about offline
    /// status, then opens the room face for Ready or the fighting-room face for Fighting or End.
    /// Any other state opens nothing, and EV_GVEUPDATEALLDATA is dispatched only once a chapter
    /// result exists.
    /// </summary>
    public void OpenFaceByState(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseTeamFace();
        ALDAREX.FaceCenter.CloseSureAgainFace();
        ALDAREX.FaceCenter.CloseGveAuditFace();
        ALDAREX.FaceCenter.CloseGveInvitationFriendFace();
        MsgGve.Instance.ReqIsOffLine();
        switch (FBState)
        {
            case GveFBState.Ready:
                ALDAREX.FaceCenter.OpenGveRoomFace();
                break;
            case GveFBState.Fighting:
            case GveFBState.End:
                ALDAREX.FaceCenter.OpenGveFightingRoomFace();
                break;
        }
        if (chapterResult != ChapterResult.Error)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEUPDATEALLDATA"));
        }
    }

    /// <summary>
    /// Handles UIMgr_OPENED_NEW. Panels whose config VO has a reID become uiData, and the five team
    /// panels are also added to reList when their mediator's openType is open.
    /// </summary>
    public void ChangeUiData(ZEvent ev)
    {
        PanelVO vo = (PanelVO)ev.arg;
        if (PanelData.GetPanelVO(vo.id).reID != PanelID.None)
        {
            uiData = vo;
            bool canAdd = true;
            UI.IMediator mediator = null;
            switch (vo.id)
            {
                case PanelID.GveCreatTeamFace:
                    mediator = ALDAREX.FaceCenter.gveCreatTeamFaceMdt;
                    break;
                case PanelID.GveReqJionTeamFace:
                    mediator = ALDAREX.FaceCenter.gveReqJionTeamFaceMdt;
                    break;
                case PanelID.GveRoomFace:
                    mediator = ALDAREX.FaceCenter.gveRoomFaceMdt;
                    break;
                case PanelID.GveFightingRoomFace:
                    mediator = ALDAREX.FaceCenter.gveFightingRoomFaceMdt;
                    break;
                case PanelID.GveTweenFace:
                    mediator = ALDAREX.FaceCenter.gveTweenFaceMdt;
                    break;
                default:
                    canAdd = false;
                    break;
            }
            // mediator is set for every case where canAdd stays true.
            if (canAdd && mediator.openType == UI.IMediator.OpenType.open)
            {
                reList.Add(vo.id);
            }
        }
    }

    /// <summary>
    /// Price of the next box. Example: with alreadyMoneyRewardNum 0 it returns MoneyDic[1]. It
    /// returns -1 when no price is configured for that count.
    /// </summary>
    public int nextOpenMoneyNum
    {
        get
        {
            if (MoneyDic.ContainsKey(alreadyMoneyRewardNum + 1))
            {
                return MoneyDic[alreadyMoneyRewardNum + 1];
            }
            return -1;
        }
    }

    /// <summary>
    /// The setter also loads curChapterCfg for the new id, so setting 0 in QuitTeam stores whatever
    /// the config returns for 0.
    /// </summary>
    public int curCustomsChapterID
    {
        get
        {
            return _curCustomsChapterID;
        }
        set
        {
            _curCustomsChapterID = value;
            curChapterCfg = CfgMgr.Instance.GetGVEChapterCfg(_curCustomsChapterID);
        }
    }

    /// <summary>
    /// All three weekly lookups return null for a type with no weekly info.
    /// </summary>
    public GveWeekInfo GetWeekInfoByType(int fbType)
    {
        if (_weekInfoDic.ContainsKey(fbType))
        {
            return _weekInfoDic[fbType];
        }
        return null;
    }

    public JSCGVEChapterCfg GetMaxCustomsCfgByType(int type)
    {
        if (_weekInfoDic.ContainsKey(type))
        {
            return _weekInfoDic[type].customsMaxChapterCfg;
        }
        return null;
    }

    public JSCGVEChapterCfg GetMaxNextCustomsCfgByType(int type)
    {
        if (_weekInfoDic.ContainsKey(type))
        {
            return _weekInfoDic[type].nextCustomsMaxChapterCfg;
        }
        return null;
    }

    /// <summary>
    /// Returns the chapter rows for the type's starting chapter name. Both lookups assume the type
    /// also has an entry in startChapterAtType; a missing type returns null.
    /// </summary>
    public List<GveChapterData> GetStartChapterListByType(int type)
    {
        if (TypeDic.ContainsKey(type))
        {
            return TypeDic[type][startChapterAtType[type]];
        }
        return null;
    }

    /// <summary>
    /// Same as the start lookup but uses endChapterAtType; a missing type returns null.
    /// </summary>
    public List<GveChapterData> GetEndChapterListByType(int type)
    {
        if (TypeDic.ContainsKey(type))
        {
            return TypeDic[type][endChapterAtType[type]];
        }
        return null;
    }

    /// <summary>
    /// Scans the chapter config for the row with this type, difficulty and the type's starting
    /// chapter name. Returns 0 when no row matches.
    /// </summary>
    public int GetChapterIDByReverse(int fbType, int difType)
    {
        int chapterID = 0;
        string chapter = startChapterAtType[fbType];
        foreach (var item in CfgMgr.Instance.GetGVEChapterCfgDic())
        {
            JSCGVEChapterCfg cfg = item.Value;
            if (cfg.fuben_type == fbType && cfg.difficult_type == difType && cfg.chapter_name == chapter)
            {
                chapterID = cfg.id;
                break;
            }
        }
        return chapterID;
    }

    /// <summary>
    /// Called on scene entry. isInGveFighting must be set here before BeginFightingAddBuff runs,
    /// because that method checks it.
    /// </summary>
    public void AddChellgeID(uint SceneID)
    {
        isInGveUI = false;
        isInGveFightScene = isInGveFighting = IsGveCheckPoint((int)SceneID);
        if (!chellgeSceneIDList.Contains(SceneID))
        {
            chellgeSceneIDList.Add(SceneID);
        }
    }

    public void RemoveChellgeID(uint SceneID)
    {
        if (chellgeSceneIDList.Contains(SceneID))
        {
            chellgeSceneIDList.Remove(SceneID);
        }
    }

    /// <summary>
    /// Handles EV_GVEFBCHELLENGEFAIL. It shows a float text, and two seconds later leaves the team
    /// and forces the fight to end.
    /// </summary>
    public void FBFail(ZEvent ev)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.common_text_id, 0, JSUtil.FormatUIString(200316));
        BehaviourUtil.DelayCall(2, () =>
        {
            QuitTeam();
            CoerceQuitFighting(null);
        });
    }

    /// <summary>
    /// Handles EV_GVECHAPTERCHELLENGEFAIL. Inside a fight scene it forces a quit after 2 seconds;
    /// otherwise, from the main UI, it reopens the team face through EV_GVEOPENFIGHTFACE.
    /// </summary>
    public void ChapterEnd(ZEvent ev)
    {
        if (isInGveFighting)
        {
            // The text depends on chapterResult, so PushChapterFail must have set it before this
            // event is handled.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.common_text_id, 0, JSUtil.FormatUIString(chapterResult == ChapterResult.ChapterWin ? 200309 : 200307));
        }
        if (isInGveFightScene)
        {
            BehaviourUtil.DelayCall(2, () =>
            {
                CoerceQuitFighting(null);
            });

        }
        else
        {
            if (isInMainUI)
            {
                CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEOPENFIGHTFACE"));
            }
        }
    }

    /// <summary>
    /// The event argument must be a boxed uint scene ID; an argument of another type makes the cast
    /// throw.
    /// </summary>
    public void ReqEnterScene(ZEvent ev)
    {
        if(ev != null && ev.arg != null)
        MsgGve.Instance.ReqEnterScene((uint)ev.arg);
    }

    /// <summary>
    /// Sets the exit target panel before entering, so leaving the checkpoint returns to the
    /// entrance face.
    /// </summary>
    public void ResCanEnterScene(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            uint scenID = (uint)ev.arg;
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.GveEntranceFace;
            ALDAREX.GameDataMgr.levelData.EnterCheckPoint((int)scenID, FunctionFightType.FFT_None);
        }
    }

    /// <summary>
    /// Reports leaving the current scene only while in a fight. The flag is 0 if the player went
    /// offline during the fight and 1 otherwise. The local fight state is cleared in every case.
    /// </summary>
    public void GameWin(ZEvent ev)
    {
        if (isInGveFighting && chellgeSceneIDList.Count > 0)
        {
            MsgGve.Instance.ReqOutScene(chellgeSceneIDList[0], isoffLineInFighting ? 0u : 1u);
        }
        ListenerQuitFight(null);
    }

    /// <summary>
    /// Reports a loss only while no chapter has ended (FBState not End and no chapterResult). The
    /// local fight state is cleared either way.
    /// </summary>
    public void GameLost(ZEvent ev)
    {
        if (isInGveFighting && chellgeSceneIDList.Count > 0 && FBState != GveFBState.End && chapterResult == ChapterResult.Error)
        {
            MsgGve.Instance.ReqOutScene(chellgeSceneIDList[0], 0);
        }
        ListenerQuitFight(null);
    }

    /// <summary>
    /// Handles ENTER_FUBEN with an int scene ID. Ten seconds later it forces a quit if the chapter
    /// ended while loading, judged by FBState End or a received chapter end with a result.
    /// </summary>
    public void ListenerEnterScene(ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            int etn = (int)ev.arg;
            AddChellgeID((uint)etn);
            isoffLineInFighting = false;
            BeginFightingAddBuff(etn);
            killtips.Clear();

            BehaviourUtil.DelayCall(10, () =>
            {
                if (FBState == GveFBState.End || (pushChapterEnd && chapterResult != ChapterResult.Error))
                {
                    CoerceQuitFighting(null);
                }
              
            });
        }
    }

    /// <summary>
    /// Drops the current scene and clears battle buffs without calling RemoveBuffByID. The scene
    /// flag is left for ListenerQuitScene.
    /// </summary>
    public void ListenerQuitFight(ZEvent ev)
    {
        if (chellgeSceneIDList.Count > 0)
        {
            RemoveChellgeID(chellgeSceneIDList[0]);
        }
        battleBuffIDList.Clear();
        isInGveFighting = false;
    }

    public void ListenerQuitScene(ZEvent ev)
    {
        isInGveFightScene = false;
        reList.Clear();
    }

    /// <summary>
    /// Runs only while both fight flags are set. It writes finish state 3, exits the checkpoint and
    /// dispatches EV_FIGHTINGBACK, which also reaches GameLost.
    /// </summary>
    public void CoerceQuitFighting(ZEvent ev)
    {
        if (isInGveFightScene && isInGveFighting)
        {
            GameMgr.instance.ReActiveGameSpeedBtn(false);
            ALDAREX.LevelMgr.reqFinishData.state = 3;
            ALDAREX.LevelMgr.ExitCheckPoint(false);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FIGHTINGBACK"));
        }
    }

    /// <summary>
    /// Difficulty levels 1 to 5 map to their own text ids. Any other level logs an error and falls
    /// back to text 200159.
    /// </summary>
    public string GetTogName(int difType, int Type = 1)
    {
        int table_id = 200159;
        switch (difType)
        {
            case 1:
                table_id = 200225;
                break;
            case 2:
                table_id = 200226;
                break;
            case 3:
                table_id = 200227;
                break;
            case 4:
                table_id = 200228;
                break;
            case 5:
                table_id = 200229;
                break;
            default:
                EDebug.LogError(EString.EFormat("Gve副本:新增副本难度等阶:{0}", difType));
                break;
        }

        return JSUtil.FormatUIString(table_id);
    }

    /// <summary>
    /// The sprite order runs opposite to the level: level 1 gets nandu5 and level 5 gets nandu1.
    /// Unknown levels log an error and get no sprite name.
    /// </summary>
    public string GetTogSpriteName(int difType)
    {
        string spriteName = "";
        switch (difType)
        {
            case 1:
                spriteName = "nandu5";
                break;
            case 2:
                spriteName = "nandu4";
                break;
            case 3:
                spriteName = "nandu3";
                break;
            case 4:
                spriteName = "nandu2";
                break;
            case 5:
                spriteName = "nandu1";
                break;
            default:
                EDebug.LogError(EString.EFormat("Gve副本:新增副本难度等阶:{0}", difType));
                break;
        }
        return spriteName;
    }

    /// <summary>
    /// Static, so it reads the shared instance through ALDAREX.GameDataMgr.gveData and not the
    /// current object.
    /// </summary>
    public static bool IsGveCheckPoint(int id)
    {
        return ALDAREX.GameDataMgr.gveData.gveCheckIDList.Contains(id);
    }

    /// <summary>
    /// Throttles team broadcasts per team. Example: limit 30 and last send at 100; at 120 the
    /// remaining 10 gives false, and at 129.5 the remaining 0.5 truncates to 0, so it returns true
    /// and restamps. A team seen for the first time is stamped and allowed at once.
    /// </summary>
    public bool IsCanReqRadioTeam(string teamUid)
    {
        if (lastReqRadioTeamTimeDic.ContainsKey(teamUid))
        {
            int curTime = (int)(ALDAREX.GameDataMgr.gveData.WORLDRADIO_LIMITTIME - (TimeMgr.serverTime - lastReqRadioTeamTimeDic[teamUid]));
            if (curTime <= 0)
            {
                lastReqRadioTeamTimeDic[teamUid] = TimeMgr.serverTime;
                return true;
            }
            return false;
        }
        else
        {
            lastReqRadioTeamTimeDic.Add(teamUid, TimeMgr.serverTime);
            return true;
        }
    }

    /// <summary>
    /// Returns an empty string unless the roster has a leader. It also needs ChapterDic to contain
    /// CreatFBInfo.ChapterID.
    /// </summary>
    public string PackMyRadioTeamData()
    {
        string myRadio = "";
        if (playerList.Count > 0 && CreatFBInfo != null)
        {
            GvePlayerData playerInfo = playerList.Find(p => p.isLeaderInTeam);
            if (playerInfo != null)
            {
                myRadio = PackRadioTeamData(selfTeamUid, playerInfo.roleName, CreatFBInfo.ChapterID, ChapterDic[CreatFBInfo.ChapterID].cfg.chapter_name, CreatFBInfo.selectFBtype, CreatFBInfo.selectDiftype, CreatFBInfo.limitReqPower, CreatFBInfo.limitReqPowerDes);
            }
        }
        return myRadio;
    }

    /// <summary>
    /// Packs ten semicolon-separated fields starting with the key. The difficulty name comes from
    /// GetTogName with fbType passed as its second argument.
    /// </summary>
    public string PackRadioTeamData(string TeamUid, string leaderName, int ChapterID, string chapter_name, int fbType, int difType, int limitReqPower, string limitReqPowerDes)
    {
        string inviationData = EString.EFormat("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9}", TEANUBVITATION_KEY, TeamUid, leaderName, ChapterID, chapter_name, fbType, difType, GetTogName(difType, fbType), limitReqPower, limitReqPowerDes);
        return inviationData;
    }

    /// <summary>
    /// Skips field 0 (the key) and reads the next nine fields in the same order PackRadioTeamData
    /// writes them. Text without the key returns a default GveAnalysisTeam, and non-numeric numeric
    /// fields make int.Parse throw.
    /// </summary>
    public GveAnalysisTeam AnalysisRadioTeamData(string radioText)
    {
        GveAnalysisTeam teamInfo = new GveAnalysisTeam();
        if (radioText.Contains(GveData.TEANUBVITATION_KEY))
        {
            int index = 1;
            string[] fields = JSUtil.SplitStr_semicolon(radioText);
            teamInfo.TeamUid = fields[index++];
            teamInfo.LeaderName = fields[index++];
            teamInfo.ChapterID = int.Parse(fields[index++]);
            teamInfo.ChapterName = fields[index++];
            teamInfo.FbType = int.Parse(fields[index++]);
            teamInfo.DifType = int.Parse(fields[index++]);
            teamInfo.DifTypeDes = fields[index++];
            teamInfo.LimitReqPower = int.Parse(fields[index++]);
            teamInfo.LimitReqPowerDes = fields[index++];
        }
        return teamInfo;
    }

    /// <summary>
    /// Outside a team, an invitation is queued if that type still has help or reward counts left;
    /// otherwise a tip is shown. Without week info for the type it is dropped. Inside a team it is
    /// only logged.
    /// </summary>
    public void AddFriendInvationInfo(GveInvationInfo info)
    {
        if (info == null)
        {
            return;
        }
        if (FBState == GveFBState.Error)
        {
            GveWeekInfo weekInfo = GetWeekInfoByType(info.type);
            if (weekInfo != null)
            {
                if (weekInfo.isHaveLeftHelpCount() || weekInfo.isHaveRewardCount())
                {
                    friendInvationQueue.Enqueue(info);
                    return;
                }
                cacheTips.Enqueue(JSUtil.FormatUIString(200281, info.invationLeaderName, info.chapterName));
                return;
            }
        }
        else
        {
            EDebug.Log(EString.EFormat("Gve收到好友{0}邀请攻略副本,已在队伍自动拒绝", info.invationLeaderName));
        }
    }

    public void ClearFriendInvationInfo(ZEvent ev = null)
    {
        isInvationing = false;
        friendInvationQueue.Clear();
    }

    /// <summary>
    /// Shows at most one invitation at a time, and only from the main UI while not in a team.
    /// Accepting requests to join. Rejecting adds to repulseNum and re-checks after 3 seconds.
    /// After 3 rejections a one-time prompt appears: its first action writes gveInvation setting 0,
    /// and its second re-checks after 1 second.
    /// </summary>
    public void CheckFriendInvitation(ZEvent ev = null)
    {
        if (!isInvationing && isInMainUI && FBState == GveFBState.Error)
        {
            if (repulseNum >= 3 && !isRepulseTip)
            {
                isRepulseTip = true;
                ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200350), JSUtil.FormatUIString(200351), JSUtil.FormatUIString(200352), JSUtil.FormatUIString(200353),
                    new System.Action[]
                    {
                        delegate
                        {
                           ALDAREX.GameDataMgr.playerData.WriteSystemSetData(GameSystermType.gveInvation, 0);
                        },
                        delegate()
                        {
                            BehaviourUtil.DelayCall(1.0f, () =>{ CheckFriendInvitation(null);});
                        },
                    }, false);
            }
            else
            {
                if (friendInvationQueue.Count > 0)
                {
                    isInvationing = true;

                    GveInvationInfo info = friendInvationQueue.Dequeue();
                    ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200248), JSUtil.FormatUIString(200249, info.invationLeaderName, info.chapterDifDes, info.chapterName), JSUtil.FormatUIString(400062), JSUtil.FormatUIString(1006), new System.Action[]
                    {
                        delegate
                        {
                            isInvationing = false;
                            MsgGve.Instance.ReqJoinTeam(info.invationTeamID, info.type, 0);
                        }, 
                        delegate
                        {
                            isInvationing = false;
                            repulseNum++;
                            BehaviourUtil.DelayCall(3.0f, () =>{ CheckFriendInvitation(null);});
                        },
                    }, false);
                }
            }
        }
    }

    /// <summary>
    /// Filters the buddy list to relationType 1, online 1 and level at least MINGVEOPENLV.
    /// </summary>
    public List<BuddyUnit> GetOnLineBuddy(int minPower = 0)
    {
        List<BuddyUnit> buddies = ALDAREX.GameDataMgr.buddyData.GetBuddyList();
        List<BuddyUnit> dest = new List<BuddyUnit>();
        for (int i = 0; i < buddies.Count; i++)
        {
            if (buddies[i].relationType == 1 && buddies[i].online == 1 && buddies[i].Lv >= MINGVEOPENLV)
            {
                dest.Add(buddies[i]);
            }
        }
        return dest;
    }

    #region 服务器推送数据

    /// <summary>
    /// serverTime表示服务器时间
    /// </summary>
    public static double relativeTime(double serverTime, double switchingTime)
    {
        double diff = TimeMgr.serverTime - serverTime;
        return switchingTime + diff;
    }

    /// <summary>
    /// Example with reline limit 60 and quit limit 300: 30 seconds offline requests a reline, 120
    /// seconds leaves the team and shows a dialog, and 1 second or less or 300 or more does
    /// nothing. lastOffLineTime is reset to 0 at the end either way.
    /// </summary>
    public void ResIsOffLine(int offlineTime,int serverTime)
    {
        lastOffLineTime = relativeTime(serverTime, offlineTime);
        // 距离上次离线时间,上线时发送。
        double sinceOffline = TimeMgr.serverTime - lastOffLineTime;
        EDebug.LogWarning("距离上次离线/断线时长：" + sinceOffline);
        if (lastOffLineTime != 0 && sinceOffline > 1.0f && sinceOffline < OFFLINEQUIT_LIMITTIME)
        {
            if (sinceOffline < RELINE_LIMITTIME)
            {
                MsgGve.Instance.ReqReLine(1u, 0);
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.common_text_id, 0, JSUtil.FormatUIString(200286));
            }
            else
            {
                QuitTeam();
                MsgGve.Instance.ReqQuitTeam();
                ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200287), JSUtil.FormatUIString(200288), JSUtil.FormatUIString(400062), JSUtil.FormatUIString(400063),
                    null, false);
            }
        }
        lastOffLineTime = 0;
    }

    private bool _isInGveUI;
    private bool _isInMainUI;

    /// <summary>
    /// Run at the start of each snapshot so the roster is rebuilt from scratch and chapter server
    /// data is cleared.
    /// </summary>
    public void ReInitServerData()
    {
        self = null;
        _comperPlayerList.Clear();
        ClearChapterDicServerData();
    }

    /// <summary>
    /// Collects roles parsed by AnalysisPlayerData in the current snapshot before
    /// ComperPlayerChange copies them into playerList.
    /// </summary>
    List<GvePlayerData> _comperPlayerList = new List<GvePlayerData>();

    /// <summary>
    /// ChapterDic must contain chapterID. Setting curCustomsChapterID also reloads curChapterCfg.
    /// </summary>
    public void AnalysisFBData(string teamID, uint teamState, int chapterID, int joinPower, double chapterStartTime)
    {
        selfTeamUid = teamID;
        FBState = (GveFBState)teamState;
        CreatFBInfo.ChapterID = curCustomsChapterID = chapterID;
        CreatFBInfo.SetLimitPower(joinPower);
        ChapterDic[chapterID].startChapterTime = chapterStartTime;
    }

    /// <summary>
    /// Builds one roster entry and marks it as self when crossBossData.isMe matches its role ID.
    /// </summary>
    public void AnalysisPlayerData(int indexInTeam, uint roleID, string roleName, int roleState, uint head, uint headFrame, uint power, uint roleLv)
    {
        GvePlayerData data = new GvePlayerData();
        data.indexInTeam = indexInTeam;
        data.roleID = roleID;
        data.roleLv = roleLv;
        data.roleName = roleName;
        data.serverLineState = (GveLineState)roleState;
        data.headID = head;
        data.headFrameID = headFrame;
        data.rolePower = power;
        if (ALDAREX.GameDataMgr.crossBossData.isMe(data.roleID))
        {
            self = data;
        }

        _comperPlayerList.Add(data);
    }

    /// <summary>
    /// Finds the scene through its checkpoint config's chapter. isPassed -1 leaves the stored
    /// passed flag unchanged. Challengers are added only if they are in playerList, so
    /// ComperPlayerChange must run first. When isStop is false and the scene is tracked, the
    /// challenging-to-won transition queues a kill tip and the new state is stored.
    /// </summary>
    public void AnalysisCustomsData(int customID, uint sceneState, int chellengingCount, double closeSceneTime, uint[] playerIDs, int isPassed, bool isStop = true)
    {
        int cacheEvCutomID = customID;
        JSCGVECheckpointCfg cacheCfg = CfgMgr.Instance.GetGVECheckpointCfg(cacheEvCutomID);
        GveSceneData sceneDataTemp = ChapterDic[cacheCfg.chapter_id].SceneDic[cacheEvCutomID];
        sceneDataTemp.sceneState = (GveSceneState)sceneState;
        sceneDataTemp.chellengingCount = chellengingCount;
        sceneDataTemp.closeSceneTime = closeSceneTime;

        if (isPassed != -1)
        {
            sceneDataTemp.isPassed = (isPassed == 1);
        }

        if (playerIDs != null && playerIDs.Length > 0)
        {
            for (int i = 0; i < playerIDs.Length; i++)
            {
                GveChellengerInfo challenger = new GveChellengerInfo();
                challenger.chellengeRoleID = playerIDs[i];
                GvePlayerData teamPlayer = playerList.Find(p => challenger.chellengeRoleID == p.roleID);
                if (teamPlayer != null)
                {
                    challenger.chellengeRoleName = teamPlayer.roleName;
                    challenger.power = teamPlayer.rolePower;
                    challenger.headID = teamPlayer.headID;
                    challenger.headFrameID = teamPlayer.headFrameID;
                    sceneDataTemp.AddChellengingPlayer(challenger);
                }
            }
        }
        if (!isStop && cacheKillState.ContainsKey(customID))
        {
            if (cacheKillState[customID] == GveSceneState.Chellenging_Scene)
            {
                if (sceneDataTemp.sceneState == GveSceneState.WinCDing || sceneDataTemp.sceneState == GveSceneState.WinNoCD_Scene)
                {
                    if (isInGveUI && !string.IsNullOrEmpty(sceneDataTemp.cfg.kill_bg))
                    {
                        killtips.Enqueue(sceneDataTemp.cfg.kill_bg);
                    }
                }
            }
            cacheKillState[customID] = sceneDataTemp.sceneState;
        }
    }

    /// <summary>
    /// A scene in a win state whose reported winner count differs from need_win_times gets each
    /// winner added twice. Example: need_win_times 2 with one winner entry adds that winner twice;
    /// with two entries each is added once. Configs with need_win_times above 2 log an error.
    /// </summary>
    public void AnalysisWinData(int customID, int winDataCount, uint roleID, string roleName, uint power, uint head, uint headFrame)
    {
        int cacheEvCutomID = customID;
        JSCGVECheckpointCfg cacheCfg = CfgMgr.Instance.GetGVECheckpointCfg(cacheEvCutomID);
        GveSceneData sceneDataTemp = ChapterDic[cacheCfg.chapter_id].SceneDic[cacheEvCutomID];

        string tips = "同一玩家通关同一关卡2次只发送1份通关数据。同一关卡增加最大通关次数>2时需后端更改数据存储格式";
        int t = 1;
        if (sceneDataTemp.sceneState == GveSceneState.WinNoCD_Scene || sceneDataTemp.sceneState == GveSceneState.WinCDing)
        {
            t *= (winDataCount == sceneDataTemp.cfg.need_win_times ? 1 : 2);
            if (sceneDataTemp.cfg.need_win_times > 2)
            {
                EDebug.LogError(tips);
            }
        }
        for (int i = 0; i < t; i++)
        {
            GveChellengerInfo winner = new GveChellengerInfo();
            winner.chellengeRoleID = roleID;
            winner.chellengeRoleName = roleName;
            winner.power = power;
            winner.headID = head;
            winner.headFrameID = headFrame;

            sceneDataTemp.AddWinnerPlayer(winner);
        }
    }

    /// <summary>
    /// Stores the message's own currentTime on each buff and appends it to _list for
    /// ComperBuffChange.
    /// </summary>
    public void AnalysisBuffData(uint buffID, uint buffCD, uint currentTime, uint startTime, uint effectCustomID)
    {
        GveBuffInfo buffInfo = new GveBuffInfo();
        buffInfo.buffID = buffID;
        buffInfo.buffCD = buffCD;
        buffInfo.currentTime = currentTime;
        buffInfo.startTime = startTime;
        buffInfo.effectCustomID = effectCustomID;

        _list.Add(buffInfo);
    }

    /// <summary>
    /// Full snapshot push. Passed flags are taken from the message and isStop is false, so kill
    /// transitions already tracked in cacheKillState are detected.
    /// </summary>
    public void PushAllFBInfo(Push16402 msg)
    {
        if (msg == null)
        {
            return;
        }
        ReInitServerData();

        AnalysisFBData(msg.teamID, msg.teamState, (int)msg.chapterID, (int)msg.joinPower, relativeTime(msg.currentTime, msg.chapterStartTime));

        if (msg.rolesInfo != null)
        {
            for (int i = 0; i < msg.rolesInfo.Length; i++)
            {
                AnalysisPlayerData((int)msg.rolesInfo[i].position, msg.rolesInfo[i].roleID, msg.rolesInfo[i].roleName, (int)msg.rolesInfo[i].roleState, msg.rolesInfo[i].head,
                    msg.rolesInfo[i].headFrame, msg.rolesInfo[i].power, msg.rolesInfo[i].lv);
            }
        }
        // Runs before the scene loop because AnalysisCustomsData looks challengers up in
        // playerList.
        ComperPlayerChange(_comperPlayerList);

        if (msg.customsInfo != null)
        {
            for (int i = 0; i < msg.customsInfo.Length; i++)
            {
                AnalysisCustomsData((int)msg.customsInfo[i].customID, msg.customsInfo[i].state,
                (int)msg.customsInfo[i].playerNum, relativeTime(msg.currentTime, msg.customsInfo[i].startCDTime), msg.customsInfo[i].playerIDs, (int)msg.customsInfo[i].isPassed, false);
                Push16402.CustomsInfo.WinnerData[] win = msg.customsInfo[i].winnerData;
                if (win != null)
                {
                    for (int j = 0; j < win.Length; j++)
                    {
                        AnalysisWinData((int)msg.customsInfo[i].customID, win.Length,
                                  win[j].roleID, win[j].roleName, win[j].power, win[j].head, win[j].headFrame);
                    }
                }
            }
        }
        _list.Clear();
        if (msg.buffsInfo != null)
        {
            for (int i = 0; i < msg.buffsInfo.Length; i++)
            {
                AnalysisBuffData(msg.buffsInfo[i].buffID, msg.buffsInfo[i].buffCD, msg.currentTime, msg.buffsInfo[i].startTime, msg.buffsInfo[i].effectCustomID);
            }
        }
        ComperBuffChange(_list);
    }

    /// <summary>
    /// A null list keeps the previous data; otherwise the dictionary is replaced. The three
    /// maximums come from config for every type.
    /// </summary>
    public void ResWeekInfo(Response16403.List[] list)
    {
        if (list != null)
        {
            _weekInfoDic.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                GveWeekInfo info = new GveWeekInfo();
                info.fbType = (int)list[i].type;
                info.fbEnterCount_Today = (int)list[i].todayTimes;
                info.getReward_Today = (list[i].isGetReward == 1 ? true : false);
                info.fbLeftRewardCount_Week = (int)list[i].rewardTimes;
                info.fbLeftHelpCount_Week = (int)list[i].interveneTimes;
                info.customsMaxDifficult = (int)list[i].currentDegree;
                info.maxEnterCount_Today = CfgMgr.Instance.GetAllConfigCfg(1511).int_value;
                info.MaxRewardCount = CfgMgr.Instance.GetAllConfigCfg(1506).int_value;
                info.MaxHelpCount = CfgMgr.Instance.GetAllConfigCfg(1507).int_value;

                if (_weekInfoDic.ContainsKey(info.fbType))
                {
                    _weekInfoDic[info.fbType] = info;
                }
                else
                {
                    _weekInfoDic.Add(info.fbType, info);
                }
            }
        }
    }

    /// <summary>
    /// Builds a new roster from the push. A null list gives an empty roster, which
    /// ComperPlayerChange reports with tip 200241.
    /// </summary>
    public void PushTeamPlayerInfoChange(Push16404.RolesInfo[] list)
    {
        self = null;
        List<GvePlayerData> cachePlayerList = new List<GvePlayerData>();
        if (list != null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                GvePlayerData data = new GvePlayerData();
                data.indexInTeam = (int)list[i].position;
                data.roleID = list[i].roleID;
                data.roleLv = list[i].lv;
                data.roleName = list[i].roleName;
                data.serverLineState = (GveLineState)(int)list[i].roleState;
                data.headID = list[i].head;
                data.headFrameID = list[i].headFrame;
                data.rolePower = list[i].power;
                if (ALDAREX.GameDataMgr.crossBossData.isMe(data.roleID))
                {
                    self = data;
                }
                cachePlayerList.Add(data);
            }
        }
        ComperPlayerChange(cachePlayerList);
    }

    /// <summary>
    /// Sorts the new roster by indexInTeam, then, if isTip, queues tips by comparing it with
    /// playerList. Tips cover online/offline/ready changes, new members, a change of the member at
    /// index 1, and members who left. Finally it replaces playerList with copies and resets self.
    /// </summary>
    public void ComperPlayerChange(List<GvePlayerData> cachePlayerList, bool isTip = true)
    {
        cachePlayerList.Sort(delegate(GvePlayerData a, GvePlayerData b)
        {
            return JSUtil.CompareTo(a.indexInTeam, b.indexInTeam);
        });

        if (isTip)
        {
            if (playerList != null && playerList.Count > 0)
            {
                if (cachePlayerList != null && cachePlayerList.Count > 0)
                {
                    for (int i = 0; i < cachePlayerList.Count; i++)
                    {
                        GvePlayerData currentPlayer = playerList.Find(p => p.roleID == cachePlayerList[i].roleID);
                        if (currentPlayer != null)
                        {
                            if (cachePlayerList[i].serverLineState != currentPlayer.serverLineState)
                            {
                                // Each pair of old and new line states has its own tip: going
                                // offline, back online from offline, unready from ready, and ready
                                // from online.
                                if (cachePlayerList[i].serverLineState == GveLineState.OffLine && currentPlayer.serverLineState != GveLineState.OffLine)
                                {
                                    cacheTips.Enqueue(JSUtil.FormatUIString(200234, cachePlayerList[i].roleName));
                                }
                                if (cachePlayerList[i].serverLineState == GveLineState.OnLine && currentPlayer.serverLineState == GveLineState.OffLine)
                                {
                                    cacheTips.Enqueue(JSUtil.FormatUIString(200235, cachePlayerList[i].roleName));
                                }
                                if (cachePlayerList[i].serverLineState == GveLineState.OnLine && currentPlayer.serverLineState == GveLineState.Ready)
                                {
                                    cacheTips.Enqueue(JSUtil.FormatUIString(200236, cachePlayerList[i].roleName));
                                }
                                if (cachePlayerList[i].serverLineState == GveLineState.Ready && currentPlayer.serverLineState == GveLineState.OnLine)
                                {
                                    cacheTips.Enqueue(JSUtil.FormatUIString(200326, cachePlayerList[i].roleName));
                                }
                            }
                        }
                        else
                        {
                            cacheTips.Enqueue(JSUtil.FormatUIString(200237, cachePlayerList[i].roleName));
                        }
                    }
                    // Compares the members at index 1 in the old and new rosters and queues 200238
                    // with both names when they differ.
                    GvePlayerData A_1 = playerList.Find(p => p.indexInTeam == 1);
                    GvePlayerData B_1 = cachePlayerList.Find(p => p.indexInTeam == 1);
                    if (A_1 != null && B_1 != null)
                    {
                        if (A_1.roleID != B_1.roleID)
                        {
                            cacheTips.Enqueue(JSUtil.FormatUIString(200238, A_1.roleName, B_1.roleName));
                        }
                    }
                }
            }
            else
            {
                // With no previous roster and a non-empty new one, a non-leader self gets tip
                // 200237 with their own name.
                if (cachePlayerList != null && cachePlayerList.Count > 0 && !self.isLeaderInTeam)
                {
                    cacheTips.Enqueue(JSUtil.FormatUIString(200237, self.roleName));
                }
            }

            if (cachePlayerList != null && cachePlayerList.Count > 0)
            {
                if (playerList != null && playerList.Count > 0)
                {
                    for (int i = 0; i < playerList.Count; i++)
                    {
                        GvePlayerData cachedPlayer = cachePlayerList.Find(p => p.roleID == playerList[i].roleID);
                        if (cachedPlayer == null)
                        {
                            cacheTips.Enqueue(JSUtil.FormatUIString(200240, playerList[i].roleName));
                        }
                    }
                }
            }
            else
            {
                cacheTips.Enqueue(JSUtil.FormatUIString(200241));
            }
        }

        // Copies each entry so later changes to the source list do not reach playerList.
        playerList.Clear();
        for (int i = 0; i < cachePlayerList.Count; i++)
        {
            GvePlayerData data = new GvePlayerData();
            data.indexInTeam = cachePlayerList[i].indexInTeam;
            data.roleID = cachePlayerList[i].roleID;
            data.roleLv = cachePlayerList[i].roleLv;
            data.roleName = cachePlayerList[i].roleName;
            data.serverLineState = cachePlayerList[i].serverLineState;
            data.headID = cachePlayerList[i].headID;
            data.headFrameID = cachePlayerList[i].headFrameID;
            data.rolePower = cachePlayerList[i].rolePower;
            if (ALDAREX.GameDataMgr.crossBossData.isMe(data.roleID))
            {
                self = data;
            }
            playerList.Add(data);
        }
    }

    /// <summary>
    /// Same snapshot sequence as PushAllFBInfo, but passed flags are left unchanged. Kill-state
    /// tracking is seeded and enabled (isStop false) only when isReqReLine is set. The fight face
    /// reopens when isReqReLine or isNeedOpenFace is set.
    /// </summary>
    public void ResReLine(Response16405 msg)
    {
        if (msg == null)
        {
            return;
        }
        ReInitServerData();

        AnalysisFBData(msg.teamID, msg.teamState, (int)msg.chapterID, (int)msg.joinPower, relativeTime(msg.currentTime, msg.chapterStartTime));

        if (msg.rolesInfo != null)
        {
            for (int i = 0; i < msg.rolesInfo.Length; i++)
            {
                AnalysisPlayerData((int)msg.rolesInfo[i].position, msg.rolesInfo[i].roleID, msg.rolesInfo[i].roleName, (int)msg.rolesInfo[i].roleState, msg.rolesInfo[i].head,
                    msg.rolesInfo[i].headFrame, msg.rolesInfo[i].power, msg.rolesInfo[i].lv);
            }
        }
        ComperPlayerChange(_comperPlayerList);

        if (isReqReLine)
        {
            cacheKillState.Clear();
            List<GveSceneData> sceneList = ChapterDic[(int)msg.chapterID].SceneList;
            for (int i = 0; i < sceneList.Count; i++)
            {
                cacheKillState.Add(sceneList[i].sceneID, sceneList[i].sceneState);
            }
        }

        if (msg.customsInfo != null)
        {
            for (int i = 0; i < msg.customsInfo.Length; i++)
            {
                AnalysisCustomsData((int)msg.customsInfo[i].customID, msg.customsInfo[i].state,
                     (int)msg.customsInfo[i].playerNum, relativeTime(msg.currentTime, msg.customsInfo[i].startCDTime), msg.customsInfo[i].playerIDs, -1, !isReqReLine);
                Response16405.CustomsInfo.WinnerData[] win = msg.customsInfo[i].winnerData;
                if (win != null)
                {
                    for (int j = 0; j < win.Length; j++)
                    {
                        AnalysisWinData((int)msg.customsInfo[i].customID, win.Length,
                                  win[j].roleID, win[j].roleName, win[j].power, win[j].head, win[j].headFrame);
                    }
                }
            }
        }
        _list.Clear();
        if (msg.buffsInfo != null)
        {
            for (int i = 0; i < msg.buffsInfo.Length; i++)
            {
                AnalysisBuffData(msg.buffsInfo[i].buffID, msg.buffsInfo[i].buffCD, msg.currentTime, msg.buffsInfo[i].startTime, msg.buffsInfo[i].effectCustomID);
            }
        }
        ComperBuffChange(_list);

        if (isReqReLine || isNeedOpenFace)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEOPENFIGHTFACE"));
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEUPDATEALLDATA"));
    }

    /// <summary>
    /// Upserts each request. A repeated role keeps its place in reqJoinIDList and only its info is
    /// replaced.
    /// </summary>
    public void PushPlayerReqJoinTeam(Push16406.ReqJoinList[] list)
    {
        for (uint i = 0; i < list.Length; i++)
        {
            GveReqJoinInfo info = new GveReqJoinInfo();
            info.roleID = list[i].roleID;
            info.roleLv = list[i].lv;
            info.vipLv = list[i].vipLv;
            info.roleName = list[i].roleName;
            info.headID = list[i].head;
            info.headFrameID = list[i].headFrame;
            info.power = list[i].power;
            info.cdTime = (int)list[i].cdTime;

            if (reqJionDic.ContainsKey(info.roleID))
            {
                reqJionDic[info.roleID] = info;
            }
            else
            {
                reqJionDic.Add(info.roleID, info);
                reqJoinIDList.Add(info.roleID);
            }
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEAUDITINFOHAVECHANGE"));
    }

    /// <summary>
    /// Resets each responding team's ask state to DontReq. Accepting teams are cached and
    /// rejections queue a tip. Then the first cached team is processed.
    /// </summary>
    public void PushLeaderAudioJoin(Push16408.List[] list)
    {
        if (list != null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                ChangeAskState(list[i].teamID, GveReqState.DontReq);
                if (list[i].isAgree == 1)
                {
                    AddAuditTeamID(list[i]);
                }
                else
                {
                    cacheTips.Enqueue(JSUtil.FormatUIString(200247, list[i].leaderName));
                }
            }
        }
        CheckCacheAuditTeamID();
    }

    public void PushReqerIsCanJoin(uint roleID, string roleName, bool canJoin)
    {
        if (!canJoin)
        {
            cacheTips.Enqueue(JSUtil.FormatUIString(200242, roleName));
        }
    }

    /// <summary>
    /// Example: page size 10, total 35, areaID 2. Entries go to keys 20 to 29, and 2 &lt; 35/10 = 3
    /// keeps the page counter. A reply for page 3 resets the counter to 0. Keys above 34 are then
    /// removed and askTeamList is rebuilt and sorted.
    /// </summary>
    public void ResAreadyCreatTeamList(int areaID, int teamNum, Response16411.List[] list)
    {
        MaxTeamNum_Server = teamNum;
        if (alreadyReqAreaID < areaID)
        {
            alreadyReqAreaID = areaID;
        }

        if (alreadyReqAreaID >= (MaxTeamNum_Server / MaxResTeamInfoNum))
        {
            alreadyReqAreaID = 0;
        }

        if (list != null)
        {
            int startTeamIndex = areaID * MaxResTeamInfoNum;

            for (int i = 0; i < list.Length; i++)
            {
                if (askTeamDic_index.ContainsKey(startTeamIndex + i))
                {
                    askTeamDic_index[startTeamIndex + i].sortIndex = startTeamIndex + i;
                    askTeamDic_index[startTeamIndex + i].teamUid = list[i].teamID;
                    askTeamDic_index[startTeamIndex + i].fbType = (int)list[i].type;
                    askTeamDic_index[startTeamIndex + i].willChapterID = (int)list[i].chapterID;
                    askTeamDic_index[startTeamIndex + i].difType = (int)list[i].degree;
                    askTeamDic_index[startTeamIndex + i].needPower = (int)list[i].needPower;
                    askTeamDic_index[startTeamIndex + i].SetPlayerList(list[i].playerList);
                    askTeamDic_index[startTeamIndex + i].leaderName = list[i].leaderName;
                }
                else
                {
                    GveAskTeamInfo teamInfo = new GveAskTeamInfo();
                    teamInfo.sortIndex = startTeamIndex + i;
                    teamInfo.teamUid = list[i].teamID;
                    teamInfo.fbType = (int)list[i].type;
                    teamInfo.willChapterID = (int)list[i].chapterID;
                    teamInfo.difType = (int)list[i].degree;
                    teamInfo.needPower = (int)list[i].needPower;
                    teamInfo.SetPlayerList(list[i].playerList);
                    teamInfo.leaderName = list[i].leaderName;
                    askTeamDic_index.Add(startTeamIndex + i, teamInfo);
                }
            }
        }

        List<int> removeKeys = new List<int>();
        foreach (var item in askTeamDic_index)
        {
            if (item.Key > MaxTeamNum_Server - 1)
            {
                removeKeys.Add(item.Key);
            }
        }
        for (int i = 0; i < removeKeys.Count; i++)
        {
            askTeamDic_index.Remove(removeKeys[i]);
        }
        askTeamList.Clear();

        foreach (var item in askTeamDic_index)
        {
            askTeamList.Add(item.Value);
        }

        askTeamList.Sort(Sort);
    }

    /// <summary>
    /// The final negation reverses every key. Eligible teams (enough power and unlocked chapter)
    /// come first, then fbType, difType, needPower (negated twice, so it runs opposite to the
    /// others), player count, and sortIndex last.
    /// </summary>
    public int Sort(GveAskTeamInfo a, GveAskTeamInfo b)
    {
        int Power_SortWeight_1 = a.isEnoughNeedPower && a.isUnLockChapter ? 1 : 0;
        int Power_SortWeight_2 = b.isEnoughNeedPower && b.isUnLockChapter ? 1 : 0;
        int result = JSUtil.CompareTo(Power_SortWeight_1, Power_SortWeight_2);
        if (result == 0)
        {
            result = JSUtil.CompareTo(a.fbType, b.fbType);
            if (result == 0)
            {
                result = JSUtil.CompareTo(a.difType, b.difType);
                if (result == 0)
                {
                    result = -JSUtil.CompareTo(a.needPower, b.needPower);
                    if (result == 0)
                    {
                        result = JSUtil.CompareTo(a.playerList.Count, b.playerList.Count);
                        if (result == 0)
                        {
                            result = JSUtil.CompareTo(a.sortIndex, b.sortIndex);
                        }
                    }
                }
            }
        }

        return -result;
    }

    public void PushInvationFriendJoin(uint type, uint chapterID, string teamID, uint leaderID, string leaderName)
    {
        GveInvationInfo info = new GveInvationInfo();
        info.invationLeaderID = leaderID;
        info.invationLeaderName = leaderName;
        info.invationTeamID = teamID;
        info.type = (int)type;
        info.chapterID = (int)chapterID;
        AddFriendInvationInfo(info);
    }

    /// <summary>
    /// Same snapshot sequence as PushAllFBInfo. Passed flags are left unchanged and kill
    /// transitions are not tracked. It always reopens the fight face and refreshes all data.
    /// </summary>
    public void ResJoinTeam(Response16413 msg)
    {
        if (msg == null)
        {
            return;
        }
        ReInitServerData();

        AnalysisFBData(msg.teamID, msg.teamState, (int)msg.chapterID, (int)msg.joinPower, relativeTime(msg.currentTime, msg.chapterStartTime));

        if (msg.rolesInfo != null)
        {
            for (int i = 0; i < msg.rolesInfo.Length; i++)
            {
                AnalysisPlayerData((int)msg.rolesInfo[i].position, msg.rolesInfo[i].roleID, msg.rolesInfo[i].roleName, (int)msg.rolesInfo[i].roleState, msg.rolesInfo[i].head,
                    msg.rolesInfo[i].headFrame, msg.rolesInfo[i].power, msg.rolesInfo[i].lv);
            }
        }
        ComperPlayerChange(_comperPlayerList);

        if (msg.customsInfo != null)
        {
            for (int i = 0; i < msg.customsInfo.Length; i++)
            {
                AnalysisCustomsData((int)msg.customsInfo[i].customID, msg.customsInfo[i].state,
                        (int)msg.customsInfo[i].playerNum, relativeTime(msg.currentTime, msg.customsInfo[i].startCDTime), msg.customsInfo[i].playerIDs,
                        -1);
                Response16413.CustomsInfo.WinnerData[] win = msg.customsInfo[i].winnerData;
                if (win != null)
                {
                    for (int j = 0; j < win.Length; j++)
                    {
                        AnalysisWinData((int)msg.customsInfo[i].customID, win.Length,
                                  win[j].roleID, win[j].roleName, win[j].power, win[j].head, win[j].headFrame);
                    }
                }
            }
        }

        _list.Clear();
        if (msg.buffsInfo != null)
        {
            for (int i = 0; i < msg.buffsInfo.Length; i++)
            {
                AnalysisBuffData(msg.buffsInfo[i].buffID, msg.buffsInfo[i].buffCD, msg.currentTime, msg.buffsInfo[i].startTime, msg.buffsInfo[i].effectCustomID);
            }
        }

        ComperBuffChange(_list);

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEOPENFIGHTFACE"));
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEUPDATEALLDATA"));
    }

    /// <summary>
    /// Same rules as ResWeekInfo: null keeps the previous data, otherwise the whole dictionary is
    /// replaced.
    /// </summary>
    public void PushWeekInfo(Push16414.List[] list)
    {
        if (list != null)
        {
            _weekInfoDic.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                GveWeekInfo info = new GveWeekInfo();
                info.fbType = (int)list[i].type;
                info.fbEnterCount_Today = (int)list[i].todayTimes;
                info.getReward_Today = (list[i].isGetReward == 1 ? true : false);
                info.fbLeftRewardCount_Week = (int)list[i].rewardTimes;
                info.fbLeftHelpCount_Week = (int)list[i].interveneTimes;
                info.customsMaxDifficult = (int)list[i].currentDegree;
                info.maxEnterCount_Today = CfgMgr.Instance.GetAllConfigCfg(1511).int_value;
                info.MaxRewardCount = CfgMgr.Instance.GetAllConfigCfg(1506).int_value;
                info.MaxHelpCount = CfgMgr.Instance.GetAllConfigCfg(1507).int_value;

                if (_weekInfoDic.ContainsKey(info.fbType))
                {
                    _weekInfoDic[info.fbType] = info;
                }
                else
                {
                    _weekInfoDic.Add(info.fbType, info);
                }
            }
        }
    }

    /// <summary>
    /// Kill tracking is cleared even for a null message. After the roster is rebuilt without tips,
    /// cacheKillState is seeded from the chapter's current scene states before the scene loop, so
    /// later wins can be detected as transitions. Passed data is cleared for a fresh fight.
    /// </summary>
    public void PushBeginFighting(Push16416 msg)
    {
        cacheKillState.Clear();
        killtips.Clear();
        if (msg == null)
        {
            return;
        }
        ReInitServerData();
        ClearChapterDicPassedData();

        AnalysisFBData(msg.teamID, msg.teamState, (int)msg.chapterID, (int)msg.joinPower, relativeTime(msg.currentTime, msg.chapterStartTime));

        if (msg.rolesInfo != null)
        {
            for (int i = 0; i < msg.rolesInfo.Length; i++)
            {
                AnalysisPlayerData((int)msg.rolesInfo[i].position, msg.rolesInfo[i].roleID, msg.rolesInfo[i].roleName, (int)msg.rolesInfo[i].roleState, msg.rolesInfo[i].head,
                    msg.rolesInfo[i].headFrame, msg.rolesInfo[i].power, msg.rolesInfo[i].lv);
            }
        }
        ComperPlayerChange(_comperPlayerList, false);

        List<GveSceneData> sceneList = ChapterDic[(int)msg.chapterID].SceneList;
        for (int i = 0; i < sceneList.Count; i++)
        {
            cacheKillState.Add(sceneList[i].sceneID, sceneList[i].sceneState);
        }

        if (msg.customsInfo != null)
        {
            for (int i = 0; i < msg.customsInfo.Length; i++)
            {
                AnalysisCustomsData((int)msg.customsInfo[i].customID, msg.customsInfo[i].state,
                        (int)msg.customsInfo[i].playerNum, relativeTime(msg.currentTime, msg.customsInfo[i].startCDTime), msg.customsInfo[i].playerIDs,
                        -1, false);
                Push16416.CustomsInfo.WinnerData[] win = msg.customsInfo[i].winnerData;
                if (win != null)
                {
                    for (int j = 0; j < win.Length; j++)
                    {
                        AnalysisWinData((int)msg.customsInfo[i].customID, win.Length,
                                  win[j].roleID, win[j].roleName, win[j].power, win[j].head, win[j].headFrame);
                    }
                }
            }
        }

        _list.Clear();
        if (msg.buffsInfo != null)
        {
            for (int i = 0; i < msg.buffsInfo.Length; i++)
            {
                AnalysisBuffData(msg.buffsInfo[i].buffID, msg.buffsInfo[i].buffCD, msg.currentTime, msg.buffsInfo[i].startTime, msg.buffsInfo[i].effectCustomID);
            }
        }

        ComperBuffChange(_list);

        pushChapterStart = true;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEOPENFIGHTFACE"));
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEUPDATEALLDATA"));
    }

    /// <summary>
    /// Records the chapter result from isSuccess, rebuilds the roster with every role's state set,
    /// and stores scenes with no challengers and no kill tracking. Passing an empty buff list
    /// removes every combat buff.
    /// </summary>
    public void PushChapterFail(Push16420 msg)
    {
        killtips.Clear();
        cacheKillState.Clear();
        if (msg == null)
        {
            return;
        }
        pushChapterEnd = true;
        chapterResult = msg.isSuccess == 1 ? ChapterResult.ChapterWin : ChapterResult.ChapterFail;

        ReInitServerData();

        AnalysisFBData(msg.teamID, msg.teamState, (int)msg.chapterID, (int)msg.joinPower, relativeTime(msg.currentTime, msg.chapterStartTime));

        if (msg.rolesInfo != null)
        {
            for (int i = 0; i < msg.rolesInfo.Length; i++)
            {
                AnalysisPlayerData((int)msg.rolesInfo[i].position, msg.rolesInfo[i].roleID, msg.rolesInfo[i].roleName, 1/*强制在线显示*/, msg.rolesInfo[i].head,
                    msg.rolesInfo[i].headFrame, msg.rolesInfo[i].power, msg.rolesInfo[i].lv);
            }
        }
        ComperPlayerChange(_comperPlayerList);


        if (msg.customsInfo != null)
        {
            for (int i = 0; i < msg.customsInfo.Length; i++)
            {
                AnalysisCustomsData((int)msg.customsInfo[i].customID, msg.customsInfo[i].state,
                                       0, relativeTime(msg.currentTime, msg.customsInfo[i].startCDTime), null, -1, true);
                Push16420.CustomsInfo.WinnerData[] win = msg.customsInfo[i].winnerData;
                if (win != null)
                {
                    for (int j = 0; j < win.Length; j++)
                    {
                        AnalysisWinData((int)msg.customsInfo[i].customID, win.Length,
                                  win[j].roleID, win[j].roleName, win[j].power, win[j].head, win[j].headFrame);
                    }
                }
            }
        }

        _list.Clear();

        ComperBuffChange(_list);
    }

    /// <summary>
    /// Counts one more paid box and marks the matching box as opened, taking it from
    /// quickSweepData's list when isGve is false. The item rewards are added to propData and the
    /// rewards face is opened.
    /// </summary>
    public void GetMoneyReward(uint falseID, Response16439.ItemList[] itemList,bool isGve)
    {
        _propList.Clear();
        alreadyMoneyRewardNum++;
        GveRewardBox rewardBox = falseRewardList.Find(p => p.boxID == falseID);
        if(!isGve)
        {
            rewardBox = ALDAREX.GameDataMgr.quickSweepData.falseRewardList.Find(p => p.boxID == falseID);
        }
        if (rewardBox != null)
        {
            rewardBox.isAlreadyGet = true;
        }

        for (int i = 0; i < itemList.Length; i++)
        {
            PropUnit unit = new PropUnit() { id = itemList[i].itemID, num = itemList[i].itemNum };
            _propList.Add(unit);
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(_propList);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }
    #endregion


    /// <summary>
    /// True if any type still has reward count left and has not reached today's entry limit.
    /// </summary>
    public bool isCanEnterAllFb_Today()
    {
        foreach (var item in _weekInfoDic)
        {
            if (item.Value.isHaveRewardCount())
            {
                if (!item.Value.isMaxEnterToday())
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool isHaveNewChat(bool isNewChat)
    {
        if (isNewChat && !isInLiaoTianFace)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True while join requests are pending and the audit view is not open.
    /// </summary>
    public bool isHaveNewAudit()
    {
        return reqJoinIDList.Count > 0 && !isInAudit;
    }

    /// <summary>
    /// Example: total 35, page size 10, so 3 pages. Until page 3 has been requested, the next page
    /// is requested every 3 seconds. After that, curAreaID is refreshed every 10 seconds, clamped
    /// to 3.
    /// </summary>
    public void CheckAskTeamInfo()
    {
        int maxRequestCount = MaxTeamNum_Server / MaxResTeamInfoNum;
        if (alreadyReqAreaID < maxRequestCount)
        {
            if ((TimeMgr.serverTime - lastCheckTeamAreaIDTime) >= 3)
            {
                lastCheckTeamAreaIDTime = TimeMgr.serverTime;
                MsgGve.Instance.ReqAreadyCreatTeamList(alreadyReqAreaID + 1);
            }
        }
        else
        {
            if ((TimeMgr.serverTime - lastCheckTeamAreaIDTime) >= 10)
            {
                lastCheckTeamAreaIDTime = TimeMgr.serverTime;
                if (curAreaID > maxRequestCount)
                {
                    curAreaID = maxRequestCount;
                    alreadyReqAreaID = maxRequestCount;
                }
                MsgGve.Instance.ReqAreadyCreatTeamList(curAreaID);
            }
        }
    }

    /// <summary>
    /// Example: page 1 with 6 per page copies askTeamList positions 6 to 11, stopping at the end of
    /// the list.
    /// </summary>
    public void ChangeShowTeam(int updateMapID, int maxTeamInfoNum)
    {
        showTeamList.Clear();
        int startTeamIndex = updateMapID * maxTeamInfoNum;
        for (int i = 0; i < maxTeamInfoNum; i++)
        {
            if (startTeamIndex + i < askTeamList.Count)
            {
                showTeamList.Add(askTeamList[startTeamIndex + i]);
            }
        }
    }

    /// <summary>
    /// Updates every cached team with this uid. Reqing also stamps the request time.
    /// </summary>
    public void ChangeAskState(string teamUid, GveReqState state)
    {
        foreach (var item in askTeamDic_index)
        {
            if (item.Value.teamUid == teamUid)
            {
                item.Value.isReqState = state;
                if (state == GveReqState.Reqing)
                {
                    item.Value.lastReqTime = ZMG.TimeMgr.serverTime;
                }
            }
        }
    }

    /// <summary>
    /// The list keeps first-arrival order with no repeats, while the dictionary always holds the
    /// latest message for the team.
    /// </summary>
    public void AddAuditTeamID(Push16408.List team)
    {
        if (team == null) { return; }
        if (!cacheAuditTeamID.Contains(team.teamID))
        {
            cacheAuditTeamID.Add(team.teamID);
        }
        if (!cacheAuditTeamIDDic.ContainsKey(team.teamID))
        {
            cacheAuditTeamIDDic.Add(team.teamID, team);
        }
        else
        {
            cacheAuditTeamIDDic[team.teamID] = team;
        }
    }

    /// <summary>
    /// Removing the last cached team also resets isCheckIng through ClearAuditTeamID.
    /// </summary>
    public void RemoveAuditTeamID(string teamID)
    {
        if (cacheAuditTeamID.Contains(teamID))
        {
            cacheAuditTeamID.Remove(teamID);
        }
        if (cacheAuditTeamIDDic.ContainsKey(teamID))
        {
            cacheAuditTeamIDDic.Remove(teamID);
        }

        if (cacheAuditTeamID.Count <= 0)
        {
            ClearAuditTeamID();
        }
    }

    public void ClearAuditTeamID()
    {
        isCheckIng = false;
        cacheAuditTeamID.Clear();
        cacheAuditTeamIDDic.Clear();
    }

    /// <summary>
    /// Handles only the head of the cache. When in the main UI and in no team, it requests to join
    /// that team and leaves isCheckIng set. Otherwise it tips every cached leader, declines all
    /// cached teams and clears the cache. A head missing from the dictionary is dropped and the
    /// next one is tried recursively.
    /// </summary>
    public void CheckCacheAuditTeamID()
    {
        if (cacheAuditTeamID.Count <= 0)
        {
            ClearAuditTeamID();
            return;
        }
        if (!isCheckIng)
        {
            isCheckIng = true;

            if (cacheAuditTeamIDDic.ContainsKey(cacheAuditTeamID[0]))
            {
                if (isInMainUI && FBState == GveFBState.Error && string.IsNullOrEmpty(selfTeamUid))
                {
                    MsgGve.Instance.ReqJoinTeam(
                      cacheAuditTeamIDDic[cacheAuditTeamID[0]].teamID, (int)cacheAuditTeamIDDic[cacheAuditTeamID[0]].type, 0);
                }
                else
                {
                    foreach (var item in cacheAuditTeamIDDic)
                    {
                        cacheTips.Enqueue(JSUtil.FormatUIString(200246, item.Value.leaderName));
                    }
                    EDebug.LogWarning("玩家不能进入队伍，已清空所有可入队缓存");
                    MsgGve.Instance.ReqDontJoinTeam(cacheAuditTeamID.ToArray());
                    ClearAuditTeamID();
                }
            }
            else
            {
                EDebug.LogError("Gve:cacheAuditTeamID与Dic不一致");
                isCheckIng = false;
                cacheAuditTeamID.RemoveAt(0);
                CheckCacheAuditTeamID();
            }
        }
    }

    /// <summary>
    /// Drops timed-out requests from both stores, stepping back after each removal. It dispatches
    /// the change event only if something was removed.
    /// </summary>
    public void CheckJoinInfo()
    {
        bool remove = false;
        for (int i = 0; i < reqJoinIDList.Count; i++)
        {
            uint cache = reqJoinIDList[i];
            if (reqJionDic.ContainsKey(cache) && reqJionDic[cache].isTimeOut)
            {
                remove = true;
                reqJionDic.Remove(cache);
                reqJoinIDList.RemoveAt(i);
                i--;
            }
        }

        if (remove)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEAUDITINFOHAVECHANGE"));
        }
    }

    public void RemoveJionInfo(uint roleID)
    {
        if (reqJoinIDList.Contains(roleID))
        {
            reqJoinIDList.Remove(roleID);
        }

        if (reqJionDic.ContainsKey(roleID))
        {
            reqJionDic.Remove(roleID);
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEAUDITINFOHAVECHANGE"));
    }

    public void ClearAllJoinInfo()
    {
        reqJionDic.Clear();
        reqJoinIDList.Clear();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_GVEAUDITINFOHAVECHANGE"));
    }

    /// <summary>
    /// Toggles readiness: OnLine asks for 1, Ready asks for 0, and any other state sends nothing.
    /// </summary>
    public void ChangeReadyState(GvePlayerData player)
    {
        if (player != null)
        {
            switch (player.serverLineState)
            {
                case GveLineState.OnLine:
                    MsgGve.Instance.ReqChangeReadyState(1);
                    break;
                case GveLineState.Ready:
                    MsgGve.Instance.ReqChangeReadyState(0);
                    break;
            }
        }
    }

    /// <summary>
    /// Needs at least 2 players, and every non-leader must be Ready. Otherwise the float text lists
    /// the unready names joined by "、", e.g. "A、B".
    /// </summary>
    public void BeginFighting()
    {
        if (playerList.Count < 2)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.common_text_id, 0, JSUtil.FormatUIString(200322));
            return;
        }

        List<GvePlayerData> notReadyPlayers = new List<GvePlayerData>();
        for (int i = 0; i < playerList.Count; i++)
        {
            if (playerList[i].serverLineState != GveLineState.Ready && !playerList[i].isLeaderInTeam)
            {
                notReadyPlayers.Add(playerList[i]);
            }
        }
        if (notReadyPlayers.Count > 0)
        {
            string roleNames = "";
            for (int i = 0; i < notReadyPlayers.Count; i++)
            {
                roleNames += notReadyPlayers[i].roleName;
                if (i < notReadyPlayers.Count - 1)
                {
                    roleNames += "、";
                }
            }
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.common_text_id, 0, JSUtil.FormatUIString(200256, roleNames));
        }
        else
        {
            ALDAREX.FaceCenter.CloseGveTweenFace();
            MsgGve.Instance.ReqBeginFighting();
        }
    }

    /// <summary>
    /// Closes uiData's panel, then the reList panels from last opened to first. Resets all team
    /// state, calls ComperBuffChange with an empty list to remove combat buffs, and opens the
    /// entrance face.
    /// </summary>
    public void QuitTeam()
    {
        ALDAREX.UIMgr.Close(PanelData.GetPanelVO(uiData.id));
        for (int i = 0; i < reList.Count; i++)
        {
            ALDAREX.UIMgr.Close(PanelData.GetPanelVO(reList[reList.Count - 1 - i]));
        }
        reList.Clear();
        for (int i = 0; i < falseRewardList.Count; i++)
        {
            falseRewardList[i].ClearBox();
        }
        lastCheckTeamAreaIDTime = 0;
        lastOpenBoxTime = 0;
        trueRewardList.Clear();
        selfTeamUid = "";
        self = null;
        alreadyMoneyRewardNum = 0;
        _lastPlayTipsTime = 0;
        cacheTips.Clear();
        ClearFriendInvationInfo(null);
        FBState = GveFBState.Error;
        chapterResult = ChapterResult.Error;
        curCustomsChapterID = 0;
        CreatFBInfo.Clear();
        playerList.Clear();
        _comperPlayerList.Clear();
        killtips.Clear();
        cacheKillState.Clear();
        ClearChapterDicServerData();
        ComperBuffChange(new List<GveBuffInfo>());
        ClearChapterDicPassedData();

        ALDAREX.FaceCenter.OpenGveEntranceFace();
    }

    /// <summary>
    /// Roster entry of the local player, set whenever crossBossData.isMe matches. Null between
    /// snapshots and after QuitTeam.
    /// </summary>
    public GvePlayerData self;
}
