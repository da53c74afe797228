/*
 * Holds the stage and chapter state and drives entering and leaving a battle stage. The
 * constructor builds chapter units from the chapter config, sorted by id and grouped by type,
 * along with the chapter reward tables; checkpoint units are instead created and cached the first
 * time they are looked up. EnterCheckPoint records the stage and the fight kind and loads the
 * scene; on SCENE_LOAD_OK it opens an entry plot or the combat panel, applies hero, NPC and
 * monster buffs, and starts combat. ExitCheckPoint clears the fight flags, picks the panel to
 * return to from ExitToPanelID or functionType, and loads the scene; on LOAD_SCENE_PANEL_OK it
 * reopens that panel. Reset clears per-session state but keeps the chapter data built from config.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using System;
using Ixlarel.Asset;
using DRARIRO;

#region 关卡数据

/// <summary>
/// Besides data, the class owns event subscriptions: the constructor subscribes to the VIP level
/// event, and OnEnterCheckPoint and ExitCheckPoint add one-shot scene listeners that remove
/// themselves when they fire.
/// </summary>
public class LevelDate //: BaseData
{
    #region 字段数据

    public const int ELETE_REST_SHOP_ID = 10002; // 精英商店id	   
    public const int ELITE_CHECK_MAX_SWEEP_COUNT = 3;	// 精英关卡最大扫荡次数
    public const int NORMAL_CHECK_MAX_SWEEP_COUNT = 10;	// 普通关卡最大扫荡次数
    /// <summary>
    /// Compared with curMapID in ExitEnded and BackOpenPanel: leaving this stage opens the new
    /// recharge face when the first-recharge flag is still 0 and the stage was not already Unlock
    /// before entering.
    /// </summary>
    public const int ACTIVE_FIRSH_RECHARGE_ID = 1005;	// 活动-首次充值固定关卡id

    public const int FIRST_CHAPTER_ID = 1;	//第一个radio里第一个关卡
    /// <summary>
    /// These three limits are copied by vipUpData from the VIP config entry matching the player's
    /// VIP level, and stay 0 until that event fires.
    /// </summary>
    public int TAIXU_MAX_ENTER_COUNT = 0;	// 太虚最大次数
    public int DAILY_MAX_ENTER_COUNT = 0;	// 日常副本最大次数
    public int MINGJIANGCE_MAX_ETNER_COUNT;	// 名将册的最大次数
    public const int CHAPTER_NARRATE_OPEN_LEVEL = 10;

    /// <summary>
    /// _chapterId backs curChapterId; 0 means no chapter is chosen, which makes GetCurShowChapterId
    /// fall back to the highest open chapter.
    /// </summary>
    [System.NonSerialized]
    private int _chapterId = 0;	 // 当前章节ID
	/// <summary>
	/// Chapter to restore when returning from a PuConquer, Elite or MingJiangCe stage:
	/// OnEnterCheckPoint sets it to curChapterId when the stage was already Unlock and to 0
	/// otherwise, and BackOpenPanel copies it back into curChapterId.
	/// </summary>
	private int QuitlyGotoID = 0; // 谨慎跳转用的ID

    /// <summary>
    /// Checkpoint state captured in OnEnterCheckPoint before the fight; the exit paths use it to
    /// tell a first clear from a replay of a stage that was already Unlock. Reset sets it back to
    /// New.
    /// </summary>
    public CHECK_POINT_STATE beforeEnterCheckState;

    /// <summary>
    /// RedPushMap reports true only while this equals 1; any other value reads as not pushing.
    /// </summary>
    public int curPushMapState = 0;

    /// <summary>
    /// Chapter units built once in the constructor: _chapterList is sorted by ascending id,
    /// _chapterDic indexes the same objects by id, and _chapterListDic groups them by config type
    /// in that same order. Reset leaves all three untouched.
    /// </summary>
    private List<ChapterUnit> _chapterList = new List<ChapterUnit>();
    private Dictionary<int, ChapterUnit> _chapterDic = new Dictionary<int, ChapterUnit>();
    private Dictionary<int, List<ChapterUnit>> _chapterListDic = new Dictionary<int, List<ChapterUnit>>();

    /// <summary>
    /// Cache filled on demand by GetCheckPointUnit(uint). The list mirrors the dictionary so that
    /// Reset can walk every unit created so far and reset it in place instead of discarding it.
    /// </summary>
    private List<CheckPointUnit> _checkList = new List<CheckPointUnit>();
    private Dictionary<uint, CheckPointUnit> _checkDic = new Dictionary<uint, CheckPointUnit>();

    /// <summary>
    /// Holds at most one unit per FunctionType value: AddDailyActiveUnit appends to the list only
    /// when the type key is new, so the list and the dictionary stay in step. Units with childType
    /// 1 are kept apart in zhanChuiUnit.
    /// </summary>
    private List<DailyActiveUnit> _dailyActiveList = new List<DailyActiveUnit>();
    private Dictionary<int, DailyActiveUnit> _dailyActiveDic = new Dictionary<int, DailyActiveUnit>();		//日常副本

    /// <summary>
    /// The DailyActiveUnit for childType 1. GetDailyActiveUnit returns it whenever childtype is 1,
    /// whatever the type argument. It is separate from zhanchuiUnit, which is an EndlessLevelUnit.
    /// </summary>
    private DailyActiveUnit zhanChuiUnit = new DailyActiveUnit();		// 战锤本（暂时以战锤表示，之后会开放多件兵器本，在最底层脚本中区分）

    /// <summary>
    /// Both are filled in the constructor from the chapter reward config: the list in the config
    /// dictionary's enumeration order, and the dictionary keyed by each entry's checkpoint_id.
    /// </summary>
    private List<JSCChapterRewardCfg> chapterRewardList = new List<JSCChapterRewardCfg>(); //简章奖励集合
    private Dictionary<int, JSCChapterRewardCfg> chapterRewardDic = new Dictionary<int, JSCChapterRewardCfg>(); //简章奖励集合

    public List<uint> listAwardPushMap = null;
    public bool ispush = false;		// 是否推图中
    public int EndTimePushMap { get; set; }     // 推过了结束
    #endregion

    #region 属性
    public List<ResChapterFinishData> SweepDataList { get; set; }
    /// <summary>
    /// Checkpoint id of the stage being entered or played. The parameterless GetCheckPointUnit,
    /// ToCSObj, and the buff and power checks all read the stage through it. EnterCheckPoint and
    /// OnEnterCheckPoint both set it.
    /// </summary>
    public uint curMapID { get; set; }	// 当前关卡ID
    public int enter_surp_cound { get; set; }	// 进入剩余次数
    /// <summary>
    /// Plain wrapper over _chapterId; BackOpenPanel writes QuitlyGotoID into it and Reset sets it
    /// to 0.
    /// </summary>
    public int curChapterId
    {
        get { return _chapterId; }
        set
        {
            _chapterId = value;
        }
    }		// 当前章节ID
    public int NewOpenCheckID { get; set; }			// 新战开启的关卡Id
    /// <summary>
    /// Chooses where ExitCheckPoint and ExitEnded return to; None means the panel is derived from
    /// functionType. ExitEnded sets it back to None after opening the panel.
    /// </summary>
    public PanelID ExitToPanelID { get; set; }    // 退出关卡返回界面ID

    /// <summary>
    /// Set in OnEnterCheckPoint from the checkpoint config's bigType, then read by every buff
    /// method, by CheakAdvisePower and by both return-panel paths, so it describes the stage last
    /// entered. It starts as PuConquer and becomes None after Reset.
    /// </summary>
    public FunctionType functionType { get; set; }	// 关卡的类型：普通关卡，修罗关卡、太虚幻境等
    //(5,6)日常大副本(铜钱/历练)装备还是宝物的类型标识
    public int DailyDisEquipType = 0;
    public bool IsFirstOpenSceneFace { get; set; }	// 是否第一次打开场景界面

    #region PVP
    public float PvpIndex { get; set; }
    #endregion

    #endregion


    #region 方法

    /// <summary>
    /// Reads config through CfgMgr.Instance, so the configs must be loaded before a LevelDate is
    /// created. Dictionary.Add throws on duplicate keys, so chapter ids and reward checkpoint_id
    /// values must be unique.
    /// </summary>
    public LevelDate()
    {
        PvpIndex = 0.0f;

        // Removing before adding keeps the handler registered only once even if this method's
        // delegate is already present. vipUpData then refreshes the entry limits whenever the VIP
        // level is set.
        ZEventCenter.RemoveEventListener(PanelEventID.EV_VIP_SETVIPLV, vipUpData);
        ZEventCenter.AddEventListener(PanelEventID.EV_VIP_SETVIPLV, vipUpData);

        ExitToPanelID = PanelID.None;
        functionType = FunctionType.PuConquer;
        IsFirstOpenSceneFace = true;

        foreach (var cfg in CfgMgr.Instance.GetChapterCfgDic())
        {
            ChapterUnit unit = new ChapterUnit(cfg.Value);
            _chapterList.Add(unit);
            _chapterDic.Add(unit.id, unit);
		}
		
		// Later code relies on this ascending id order: GetMaxChapterID and the other backward
		// scans treat the last element as the highest chapter, and GetNextCheckPointID walks
		// forward to the next chapter of the same type.
		_chapterList.Sort((ChapterUnit cfg1,ChapterUnit cfg2)=>
		{
			int id = cfg1.id.CompareTo(cfg2.id);
			
			return id;
		});
		
        // Must run after the sort so that each per-type list keeps ascending id order.
        InitChapterListByType();

        foreach (var item in CfgMgr.Instance.GetChapterRewardCfgDic())
        {
            chapterRewardList.Add(item.Value);
            chapterRewardDic.Add(item.Value.checkpoint_id, item.Value);
        }

        listAwardPushMap = new List<uint>();
    }

    /// <summary>
    /// Built by InitEndlessData: one unit per endless config type whose type2 is not 1, with each
    /// matching config adding one to its level. It stays null until InitEndlessData runs.
    /// </summary>
    public Dictionary<int, EndlessLevelUnit> endlessLevelDic;
    /// <summary>
    /// Collects every endless config with type2 equal to 1, taking bigtype and childtype from the
    /// first one. GetEndlessCheckMax reads its level for any nonzero childtype.
    /// </summary>
    public EndlessLevelUnit zhanchuiUnit;
    /// <summary>
    /// True until InitEndlessData finishes and true again after Reset, so it tells whether the
    /// endless tables still need building.
    /// </summary>
    public bool isInitEndlessLevelCfg = true;

    /// <summary>
    /// Replaces both endless tables with new objects on every call, so calling it twice does not
    /// double the counts. Example: configs (type 5, type2 0), (5, 0), (7, 0) plus two with type2 1
    /// add 2 to endlessLevelDic[5].level, 1 to endlessLevelDic[7].level and 2 to
    /// zhanchuiUnit.level, each counting from a new unit's level.
    /// </summary>
    public void InitEndlessData()
    {
        endlessLevelDic = new Dictionary<int, EndlessLevelUnit>();
        zhanchuiUnit = new EndlessLevelUnit();

        foreach (var item in CfgMgr.Instance.GetEndlessCheckpointCfgDic())
        {
            if (item.Value.type2 == 1)//日常无尽只有战锤副本（参数1）
            {
                // A bigtype still at 0 marks a unit not yet filled, so only the first type2 1
                // config sets its bigtype and childtype.
                if (zhanchuiUnit.bigtype == 0)
                {
                    zhanchuiUnit.bigtype = item.Value.type;
                    zhanchuiUnit.childtype = item.Value.type2;
                }
                zhanchuiUnit.level += 1;
            }
            else
            {
                if (endlessLevelDic.ContainsKey(item.Value.type))
                {
                    endlessLevelDic[item.Value.type].level += 1;
                }
                else
                {
                    EndlessLevelUnit unit = new EndlessLevelUnit();
                    unit.bigtype = item.Value.type;
                    unit.childtype = item.Value.type2;
                    unit.level += 1;
                    endlessLevelDic.Add(unit.bigtype, unit);
                }
            }
        }

        isInitEndlessLevelCfg = false;
    }

    // 返回是否推图中
    public bool RedPushMap()
    {
        // Only state 1 counts as pushing through the map; this does not read ispush.
        if (curPushMapState == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scans every VIP config and copies the three limits from an entry whose vip_level equals the
    /// player's. If several entries match, the last one enumerated wins; if none match, the limits
    /// keep their previous values. The event argument is not read.
    /// </summary>
    public void vipUpData(ZEvent ev)
    {
        foreach (var cfg in CfgMgr.Instance.GetVipCfgDic())
        {
            if (cfg.Value.vip_level == ALDAREX.GameDataMgr.playerData.VipLevel)
            {
                TAIXU_MAX_ENTER_COUNT = cfg.Value.taixuTimes;
                DAILY_MAX_ENTER_COUNT = cfg.Value.dailyInstanceTimes;
                MINGJIANGCE_MAX_ETNER_COUNT = cfg.Value.mingjiangceTimes;
            }
        }
    }

    /// <summary>
    /// Groups _chapterList by cfg.type into _chapterListDic, creating each bucket the first time
    /// its type appears. The buckets share the same ChapterUnit objects as _chapterList.
    /// </summary>
    private void InitChapterListByType()
    {
        for (int i = 0; i < _chapterList.Count; i++)
        {
            int type = _chapterList[i].cfg.type;
            if (!_chapterListDic.ContainsKey(type))
            {
                _chapterListDic.Add(type, new List<ChapterUnit>());
            }
            _chapterListDic[type].Add(_chapterList[i]);
        }
    }

    /// <summary>
    /// Returns the live sorted list, not a copy, so a caller that modifies it changes this object's
    /// state.
    /// </summary>
    public List<ChapterUnit> GetChapterList()
    {
        return _chapterList;
    }

    /// <summary>
    /// Returns the live bucket for the type, or logs and returns null when no chapter has that
    /// type. GetChapterUnit(type, index), GetChpaterTypeLen, GetMaxChapterID, GetNewCheckPointID,
    /// GetMaxCheckPointID and GetFirstChapterUnit all dereference the result, so they need a type
    /// that has chapters.
    /// </summary>
    public List<ChapterUnit> GetChapterList(FunctionType type)
    {
        int key = (int)type;
        if (_chapterListDic.ContainsKey(key))
        {
            return _chapterListDic[key];
        }
        EDebug.Log(EString.EFormat("Chpater配置中没有对应类型:{0}的相关信息", key));
        return null;
    }

    public Dictionary<int, ChapterUnit> GetChapterDic()
    {
        return _chapterDic;
    }

    /// <summary>
    /// Logs and returns null for an unknown id. IsPassChapter handles the null; the other callers
    /// here expect a known id.
    /// </summary>
    public ChapterUnit GetChapterUnit(int id)
    {
        if (_chapterDic.ContainsKey(id))
        {
            return _chapterDic[id];
        }
        EDebug.Log(EString.EFormat("chapter配置中没有ID：[{0}]的数据信息", id));
        return null;
    }

    /// <summary>
    /// index is a position in the type's id-sorted list, so 0 is the lowest chapter id of that
    /// type; it must lie within the list.
    /// </summary>
    public ChapterUnit GetChapterUnit(FunctionType type, int index)
    {
        var list = GetChapterList(type);
        return list[index];
    }


    public int GetChpaterTypeLen(FunctionType type)
    {
        var list = GetChapterList(type);
        return list.Count;
    }

    /// <summary>
    /// Looks up the stage named by curMapID. Before any stage is entered, or after Reset, that id
    /// is 0 and still goes through the same create-and-cache lookup.
    /// </summary>
    public CheckPointUnit GetCheckPointUnit()
    {
        return GetCheckPointUnit(curMapID);
    }
    /// <summary>
    /// Creates a CheckPointUnit for any id not seen before and caches it in both collections, so
    /// this never returns null and repeated calls return the same object.
    /// </summary>
    public CheckPointUnit GetCheckPointUnit(uint id)
    {
        if (!_checkDic.ContainsKey(id))
        {
            var unit = new CheckPointUnit(id);
            _checkDic.Add(unit.id, unit);
            _checkList.Add(unit);
        }
        return _checkDic[id];
    }
    private Dictionary<int, List<JSCCheckpointCfg>> checkPointCfgBigTypeList = new Dictionary<int, List<JSCCheckpointCfg>>();
    private List<JSCCheckpointCfg> allCheckPointCfgList = null;
    /// <summary>
    /// Filters all checkpoint configs by bigType and caches the result per bigType, including an
    /// empty list. The snapshot of all configs is taken on the first call and never refreshed.
    /// </summary>
    public List<JSCCheckpointCfg> GetCheckpointCfgListByBigType(int bigType)
    {
        if (checkPointCfgBigTypeList.ContainsKey(bigType))
            return checkPointCfgBigTypeList[bigType];

        List<JSCCheckpointCfg> result = new List<JSCCheckpointCfg>();

        if (allCheckPointCfgList == null)
            allCheckPointCfgList = new List<JSCCheckpointCfg>(CfgMgr.Instance.GetCheckpointCfgDic().Values);

        for (int i = 0; i < allCheckPointCfgList.Count; i++)
        {
            if (allCheckPointCfgList[i].bigType == bigType)
                result.Add(allCheckPointCfgList[i]);
        }

        checkPointCfgBigTypeList.Add(bigType, result);

        return result;
    }

    /// <summary>
    /// UnityEngine.Random.Range with int arguments excludes the maximum, so the index runs from 0
    /// to Count - 1 and the list must not be empty. Example: three configs give an index of 0, 1 or
    /// 2.
    /// </summary>
    public uint GetRandomIdByList(List<JSCCheckpointCfg> cfgs)
    {
        int randomInd = UnityEngine.Random.Range(0, cfgs.Count);

        return (uint)cfgs[randomInd].id;
    }

    /// <summary>
    /// Collects chapters whose cfg.type equals the type of some registered daily unit, in ascending
    /// chapter id order. Because _dailyActiveList holds at most one unit per type, each chapter
    /// appears at most once; before any AddDailyActiveUnit call the result is empty.
    /// </summary>
    public List<ChapterUnit> GetDailyChapterList()
    {
        List<ChapterUnit> list = new List<ChapterUnit>();
        for (int i = 0; i < _chapterList.Count; i++)
        {
            for (int j = 0; j < _dailyActiveList.Count; j++)
            {
                if (_chapterList[i].cfg.type == (int)_dailyActiveList[j].type)
                {
                    list.Add(_chapterList[i]);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// childtype 1 returns zhanChuiUnit before the type is looked at. Otherwise an unregistered
    /// type is logged and gives null. Reset sets zhanChuiUnit to null, so after Reset childtype 1
    /// also gives null until a new childType 1 unit is added.
    /// </summary>
    public DailyActiveUnit GetDailyActiveUnit(FunctionType type, int childtype = 0)
    {
        if (childtype == 1)
        {
            return zhanChuiUnit;
        }
        if (_dailyActiveDic.ContainsKey((int)type))
        {
            return _dailyActiveDic[(int)type];
        }
        EDebug.Log(EString.EFormat("LevelDate._dailyActiveDic中没有类型:{0}的活动数据.", type));
        return null;
    }

    /// <summary>
    /// A childType 1 unit replaces zhanChuiUnit outright. For other units, the first one of a type
    /// is stored as given; later ones only copy surpCount and timeCd into the stored object, so
    /// references callers already hold stay current and the other fields keep their first values.
    /// </summary>
    public void AddDailyActiveUnit(DailyActiveUnit data)
    {
        if (data.childType == 1)//日常无尽只有战锤副本（参数1）
        {
            zhanChuiUnit = data;
            return;
        }

        if (_dailyActiveDic.ContainsKey((int)data.type))
        {
            _dailyActiveDic[(int)data.type].surpCount = data.surpCount;
            _dailyActiveDic[(int)data.type].timeCd = data.timeCd;
        }
        else
        {
            _dailyActiveDic.Add((int)data.type, data);
            _dailyActiveList.Add(data);
        }
    }

    /// <summary>
    /// Sums stars over the chapter's checkpoints, skipping negative ids in chckArr and DailyElite
    /// checkpoints. Example: chckArr [11, -1, 12, 13], where 13 is a DailyElite stage and 11 and 12
    /// hold 3 and 2 stars, gives 5. Looking up each id creates its unit if needed.
    /// </summary>
    public uint GetChapterSumStars(int id)
    {
        var unit = GetChapterUnit(id);
        uint stars = 0;
        for (int i = 0; i < unit.chckArr.Length; i++)
        {
            if (unit.chckArr[i] >= 0)
            {
                var check = GetCheckPointUnit((uint)unit.chckArr[i]);

                if (check.cfg.type == (int)CheckPointType.DailyElite)
                    continue;

                stars += check.stars;
            }
        }
        return stars;
    }

    //最大打开章节
    public int GetMaxChapterID(FunctionType type)
    {
        // Walks the type's chapters from highest id down and returns the first whose opening
        // checkpoint, chckArr[0], LevelMgr.IsOpening accepts; returns -1 when none is open. Each
        // chapter needs at least one checkpoint id.
        var clist = GetChapterList(type);
        for (int i = clist.Count - 1; i >= 0; i--)
        {
            var check = GetCheckPointUnit((uint)clist[i].chckArr[0]);
            if (ALDAREX.LevelMgr.IsOpening(check))
                return clist[i].id;
        }
        return -1;
    }

    public int GetNewCheckPointID(FunctionType type)
    {
        // Scans chapters and their checkpoints backwards from the end and returns the last
        // checkpoint in New state, or -1 if there is none. A stage in a later chapter wins over
        // any stage in an earlier one.
        var clist = GetChapterList(type);
        for (int i = clist.Count - 1; i >= 0; i--)
        {
            for (int j = clist[i].chckArr.Length - 1; j >= 0; j--)
            {
                var check = GetCheckPointUnit((uint)clist[i].chckArr[j]);
                if (check.state == CHECK_POINT_STATE.New)
                    return (int)check.id;
            }
        }
        return -1;
    }

    public int GetMaxCheckPointID(FunctionType type)
    {
        // Same backward scan as GetNewCheckPointID but for Unlock, the state the exit code treats
        // as cleared. It returns the furthest cleared checkpoint of the type, or -1.
        var clist = GetChapterList(type);
        for (int i = clist.Count - 1; i >= 0; i--)
        {
            for (int j = clist[i].chckArr.Length - 1; j >= 0; j--)
            {
                var check = GetCheckPointUnit((uint)clist[i].chckArr[j]);
                if (check.state == CHECK_POINT_STATE.Unlock)
                    return (int)check.id;
            }
        }
        return -1;
    }

    public ChapterUnit GetFirstChapterUnit(FunctionType type)
    {
        // Returns the lowest-id chapter of the type; the type must have at least one chapter.
        var clist = GetChapterList(type);

        return clist[0];
    }

    public bool IsEliteOpening(bool isFloat = false)
    {
        // Judges the whole Elite mode by its first chapter's first checkpoint. It checks player
        // level first and required stage progress second, and the first failing check returns
        // false. With isFloat the failure is also shown as floating text: c20010 with the required
        // level and mode name, or c20003 with the mode and chapter name of the stage that must be
        // cleared first.
        ChapterUnit chapter = GetFirstChapterUnit(FunctionType.Elite);
        CheckPointUnit check = GetCheckPointUnit((uint)chapter.chckArr[0]);

        //检查人物等级
        if (!ALDAREX.LevelMgr.IsOpening_lv(check))
        {
            if (isFloat)
            {
                string funName = JSUtil.GetCheckPointFunctionName((FunctionType)check.cfg.bigType);
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TopCommon, 0, JSUtil.FormatUIString(uis.c20010, check.cfg.need_role_level, funName));
            }
            return false;
        }

        //检查历练进度
        if (!ALDAREX.LevelMgr.IsOpening_topCheck(check))
        {
            if (isFloat)
            {
                // The prerequisite stage named by need_normal_checkpoint_id supplies the mode and
                // chapter named in the message, not the Elite stage itself.
                CheckPointUnit c = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)check.cfg.need_normal_checkpoint_id);
                string funName = JSUtil.GetCheckPointFunctionName((FunctionType)c.cfg.bigType);
                string chapterName = GetChapterUnit(c.cfg.chapter_id).cfg.chapter;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TopCommon, 0, JSUtil.FormatUIString(uis.c20003, funName, chapterName));
            }
            return false;
        }

        return true;
    }

    public bool IsMingjiangceOpening(bool isFloat = false)
    {
        // Same two checks and messages as IsEliteOpening, applied to the first MingJiangCe
        // chapter.
        ChapterUnit chapter = GetFirstChapterUnit(FunctionType.MingJiangCe);
        CheckPointUnit check = GetCheckPointUnit((uint)chapter.chckArr[0]);
        if (!ALDAREX.LevelMgr.IsOpening_lv(check))
        {
            if (isFloat)
            {
                string funName = JSUtil.GetCheckPointFunctionName((FunctionType)check.cfg.bigType);
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TopCommon, 0, JSUtil.FormatUIString(uis.c20010, check.cfg.need_role_level, funName));
            }
            return false;
        }

        if (!ALDAREX.LevelMgr.IsOpening_topCheck(check))
        {
            if (isFloat)
            {
                CheckPointUnit c = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)check.cfg.need_normal_checkpoint_id);
                string funName = JSUtil.GetCheckPointFunctionName((FunctionType)c.cfg.bigType);
                string chapterName = GetChapterUnit(c.cfg.chapter_id).cfg.chapter;
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.TopCommon, 0, JSUtil.FormatUIString(uis.c20003, funName, chapterName));
            }
            return false;
        }

        return true;
    }

    public int GetNextCheckPointID(int chapterId, int checkId)
    {
		// Walks _chapterList in id order, skipping chapters of other types or lower ids. In
		// chapterId itself it finds checkId's position (0 if absent) and returns the first later
		// checkpoint that is not a cleared DailyElite stage. If none remains, the next chapter of
		// the same type returns its first checkpoint. Example: chckArr [101, 102, 103] with
		// checkId 102 gives 103; with checkId 103 the answer is the next chapter's chckArr[0].
		// Returns -1 when no later stage exists.
		var chapter = GetChapterUnit(chapterId);
        for (int i = 0; i < _chapterList.Count; i++)
        {
            if (chapter.cfg.type == _chapterList[i].cfg.type
                && _chapterList[i].id >= chapterId)
            {
                if (_chapterList[i].id == chapterId)
                {
                    int ind = 0;
                    for (int j = 0; j < _chapterList[i].chckArr.Length; j++)
                    {
                        if (checkId == _chapterList[i].chckArr[j])
                        {
                            ind = j;
                            break;
                        }
                    }
                    for (int k = ind + 1; k < _chapterList[i].chckArr.Length; k++)
                    {
						var ckp = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_chapterList[i].chckArr[k]);
						// A checkpoint is skipped only when it is both Unlock and DailyElite; any
						// other later stage, cleared or not, is returned.
						if(ckp.state != CHECK_POINT_STATE.Unlock || ckp.cfg.type != (int)CheckPointType.DailyElite)
							 return _chapterList[i].chckArr[k];
                    }
                }
                else
                {
                    return _chapterList[i].chckArr[0];
                }
            }
        }
		
        return -1;
    }

	
	public int GetCurShowChapterId()
	{
        // Picks the chapter the stage map should show. A chosen chapter of type PuConquer, Elite
        // or MingJiangCe is kept; a chosen chapter of any other type is replaced by the highest
        // open PuConquer chapter. With nothing chosen (0), the highest open chapter of
        // functionType is used, with types other than those three mapped to PuConquer. The result
        // can be -1 from GetMaxChapterID.
        int showChapterId = ALDAREX.GameDataMgr.levelData.curChapterId; 
        if (showChapterId == 0)
        {
            FunctionType funType = ALDAREX.GameDataMgr.levelData.functionType;
            if (funType != FunctionType.PuConquer &&
                funType != FunctionType.Elite &&
				funType != FunctionType.MingJiangCe)
            {
                funType = FunctionType.PuConquer;
            }
            ///<summary>设置地图为需要打开的chapter</summary>
            showChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(funType);
        }
		else 
		{
			var chapter = GetChapterUnit(showChapterId);
			if (chapter.cfg.type != (int)FunctionType.PuConquer &&
                chapter.cfg.type != (int)FunctionType.Elite &&
				chapter.cfg.type != (int)FunctionType.MingJiangCe)
            {
                showChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.PuConquer);
            }
		}
		return showChapterId;
	}
	
    /// <summary>
    /// 获取简章奖励配置
    /// </summary>
    public JSCChapterRewardCfg GetChapterRewardCfgByChapterId(int chapterId)
    {
        // The dictionary is keyed by each reward config's checkpoint_id, so the argument is
        // matched against that field. A missing key gives null without logging.
        if (chapterRewardDic.ContainsKey(chapterId))
        {
            return chapterRewardDic[chapterId];
        }
        return null;
    }
    /// <summary>
    /// 获取简章奖励配置
    /// </summary>
    public JSCChapterRewardCfg GetChapterRewardCfgByIndex(int index)
    {
        // index is a position in the constructor's load order, from 0 to ChapterRewardLen - 1.
        return chapterRewardList[index];
    }
    /// <summary>
    ///  简章奖励配置集合
    /// </summary>
    public int ChapterRewardLen
    {
        // Count of reward configs; it is the upper bound for GetChapterRewardCfgByIndex.
        get { return chapterRewardList.Count; }
    }

    /// <summary>
    /// Pending fight kind. EnterCheckPoint stores it and SetFunctionFight consumes it, turning it
    /// into a data flag and setting it back to FFT_None.
    /// </summary>
    public FunctionFightType FightType;
    /// <summary>
    /// Order matters: the fight kind must be stored before SetFunctionFight reads it, and the data
    /// flags must be set before OnEnterCheckPoint logs them and starts the load. The parameter
    /// shadows the field, so this.FightType is needed for the assignment.
    /// </summary>
    public void EnterCheckPoint(int id, FunctionFightType FightType = FunctionFightType.FFT_None)
    {
        this.FightType = FightType;
        ALDAREX.GameDataMgr.levelData.curMapID = (uint)id;
        SetFunctionFight();
        CallJSApi.CallLoadJsObjToCs();
        OnEnterCheckPoint(id);
    }

    public void OnEnterCheckPoint(int id)
    {
        // Can also be called without EnterCheckPoint, in which case no fight flag is set. Both
        // scene listeners are added before LoadScene so the load-start and load-complete events
        // are caught; each handler removes itself when it fires.
        EDebug.Log(EString.EFormat("进入关卡：{0}\t{1}", id, Time.realtimeSinceStartup));
        EDebug.Log(EString.EFormat("进入关卡战斗类型：  巅峰试炼    {0}  秘境探索    {1}  日常无尽    {2}  后宫美女    {3}",
            ALDAREX.GameDataMgr.peakTrialData.isPTFighting,ALDAREX.GameDataMgr.exploreLandData.isExploreLandFight,
            ALDAREX.GameDataMgr.levelData.isDailyEndlessFight, ALDAREX.GameDataMgr.haremData.comeInFighting));
        curMapID = (uint)id;
        ZEventCenter.AddEventListener(SceneMgr.SCENE_START_LOAD, StartLoadScene);
        ZEventCenter.AddEventListener(SceneMgr.SCENE_LOAD_OK, EnterEnded);
        ZMG.SceneMgr.LoadScene(id);

        CheckPointUnit check = GetCheckPointUnit((uint)id);
        // functionType, beforeEnterCheckState and QuitlyGotoID are taken from the checkpoint as it
        // stands before the fight; the exit path later routes and picks the chapter from these
        // values.
        functionType = (FunctionType)check.cfg.bigType;
        beforeEnterCheckState = check.state;
        if (check.state == CHECK_POINT_STATE.Unlock)
        {
            //通关则返回，则章节跳转之前的章节（朴/精）
			QuitlyGotoID = curChapterId;
        }
        else
        {
            //没通关则，跳转下一关卡
			QuitlyGotoID = 0;
        }
    }

	private void StartLoadScene(ZEvent ev)
	{
		// One-shot handler: it unsubscribes first, then shows the loading face that EnterEnded
		// later closes.
		ZEventCenter.RemoveEventListener(SceneMgr.SCENE_START_LOAD, StartLoadScene);
		ALDAREX.FaceCenter.OpenLoadingFace();
	}

	public void ExitCheckPoint()
    {
        // Clears the fight flags, marks the guide as exiting, announces the exit with curMapID,
        // and subscribes ExitEnded to the panel-ready event before loading scene 100, so the
        // return panel opens when loading ends. Combat info and the hero anti-cheat state are
        // cleared after the load call.
        SetExitCheckResetFunctionFight();
        ALDAREX.GameDataMgr.guideData.isExitLevel = true;
        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_EXITCHECKPOINTSCENE, ALDAREX.GameDataMgr.levelData.curMapID));
        ZEventCenter.AddEventListener("LOAD_SCENE_PANEL_OK", ExitEnded);

        //显示界面前释放资源
        PanelVO vo = GetRebackPanel();
        if(vo!=null)
        {
            //返回的子界面
            switch(vo.id)
            {
                case PanelID.PvpFightForFace:
                    AssetCollect.AddAssets(PanelData.GetPanelVO(PanelID.FFPromotionPopupFace).fullPath);
                    break;
                case PanelID.ShiliFubenFace:
                    AssetCollect.AddAssets(PanelData.GetPanelVO(PanelID.ShiLiJieZhuFace).fullPath);
                    break;
                case PanelID.CampFightMainFace:
                    AssetCollect.AddAssets(PanelData.GetPanelVO(PanelID.CampFightMyFightFace).fullPath);
                    break;
            }
            //返回的主界面
            AssetCollect.AddAssets(vo.fullPath);
        }
        ALDAREX.FaceCenter.OpenLoadingFace();
        ZMG.SceneMgr.LoadScene(100);

        ALDAREX.CombatInfoMgr.Clear();
        AntiCheatMgr.ClearHeroAntiCheatCS();
    }

   
    PanelVO GetRebackPanel()
    {
        // Maps the exit target to a panel without changing any state. An explicit ExitToPanelID
        // from the listed set is used as is; MainFace becomes GveEntranceFace after a GVE stage;
        // None derives the panel from functionType. ArenaInterServiceFace and any unlisted value
        // leave panel as None, and the result is whatever PanelData.GetPanelVO returns for it.
        PanelVO vo = null;
        var panel = PanelID.None;

        switch(ExitToPanelID)
        {
            #region 在这些关卡退出，直接回到ExitToPanelID设置的界面  
            case PanelID.ArenaFace:
                panel = PanelID.ArenaFace;
                break;
            // No panel is set in this case, so it reaches GetPanelVO with PanelID.None.
            case PanelID.ArenaInterServiceFace:
                break;
            case PanelID.LiaoTianFace:
                panel = PanelID.LiaoTianFace;
                break;
            case PanelID.MingGeFace:
                panel = PanelID.MingGeFace;
                break;
            case PanelID.GveEntranceFace:
                panel = PanelID.GveEntranceFace;
                break;
            case PanelID.PeakTrialReadyFace:
                panel = PanelID.PeakTrialReadyFace;
                break;
            case PanelID.CrossCityWarFace:
                panel = PanelID.CrossCityWarFace;
                break;
            case PanelID.ExploreLandFace:
                panel = PanelID.ExploreLandFace;
                break;
            case PanelID.HeroFace:
                panel = PanelID.HeroFace;
                break;
            case PanelID.HeroInfoFace:
                panel = PanelID.HeroInfoFace;
                break;
            case PanelID.EquipFace:
                panel = PanelID.EquipFace;
                break;
            case PanelID.FriendBossFace:
                panel = PanelID.FriendBossFace;
                break;
            case PanelID.TeamFace:
                panel = PanelID.TeamFace;
                break;
            case PanelID.BuddyFace:
                panel = PanelID.BuddyFace;
                break;
            case PanelID.ShiliFubenFace:
                panel = PanelID.ShiliFubenFace;
                break;
            #endregion

            case PanelID.MainFace:
                if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID)) //如果刚刚打完GVE，退出该界面
                {
                    panel = PanelID.GveEntranceFace;
                }
                else
                {
                    panel = PanelID.MainFace;
                }
                break;

            case PanelID.None:
                    // With no explicit target the panel follows the stage type; types not listed
                    // leave panel as None.
                    switch (functionType)
                    {
                        /*常规类*/
                        case FunctionType.PuConquer:case FunctionType.Elite: case FunctionType.MingJiangCe: //朴、精、名将
                            if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID)) //如果刚刚打完GVE，退出该界面
                            {
                                panel = PanelID.GveEntranceFace;
                            }
                            else
                            {
                                panel = PanelID.SceneFace;
                            }break;
                        case FunctionType.Huangjing :
                            panel = PanelID.TaxuhanjingFace;
                            break;
                        case FunctionType.PastureMission:
                            panel = PanelID.BuddyFace;
                            break;
                        /*竞技场*/
                        case FunctionType.Arena:
                            panel = PanelID.ArenaFace;
                            break;
                        /*铜钱副本、经验副本、宝物经验、装备精炼、宝物精炼*/
                        case FunctionType.DailyCopper: case FunctionType.DailyExp:  case FunctionType.TreasureExp:
                        case FunctionType.EquipRefine: case FunctionType.TreasureRefine:
                            panel = PanelID.DailyDekaronFace;
                            break;
                        /*扫荡*/
                        case FunctionType.Sweep:
                            panel = PanelID.RobFace;
                            break;
                        case FunctionType.GoldCoast:
                            panel = PanelID.KruunuFace;
                            break;
                        case FunctionType.FriendBoss:
                            panel = PanelID.FriendBossFace;
                            break;
                        case FunctionType.ShiliChallenge:
                            panel = PanelID.ShiliFubenFace;
                            break;
                        case FunctionType.PvpFightingForLands:
                            panel = PanelID.PvpFightForFace;
                            break;
                        case FunctionType.CampFight:
                            panel = PanelID.CampFightMainFace;
                            break;
                        case FunctionType.ProvingGrounds:
                            panel = PanelID.ProvingGroundsFace;
                            break;
                        case FunctionType.HallOfFame:
                            panel = PanelID.HallOfFameChallengeFace;
                            break;
                        case FunctionType.Cart:
                            panel = PanelID.BiaocheMainFace;
                            break;
                        case FunctionType.CrossCityWar:
                            panel = PanelID.MainFace;
                            break;
                        default:
                            break;
                    }
                break;
        }
        vo = PanelData.GetPanelVO(panel);

        return vo;
    }

    private void EnterEnded(ZEvent ev)
    {
        // One-shot handler for SCENE_LOAD_OK. It clears the loading flag and face and adds the
        // fifth reinforcement for PastureMission and CrossCityWar when that mode is on. It then
        // either plays the entry plot and defers the combat panel to PlayEndPlot, or opens the
        // panel at once. Buffs are applied and combat is started in the same call either way, so
        // StartCombat does not wait for the plot to end.
        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_LOAD_OK, EnterEnded);
        ALDAREX.LevelMgr.IsLoading = false;
        ALDAREX.FaceCenter.CloseLoadingFace();

        JSCCheckpointCfg check = GetCheckPointUnit().cfg;

        //如果是第五援军模式，则添加援军buff
        if (ALDAREX.CombatJSMgr.isFifthHero)
        {
            if (functionType == FunctionType.PastureMission || functionType == FunctionType.CrossCityWar)
            {
                ALDAREX.CombatJSMgr.AddFifthHero();
                EDebug.Log("添加第五援军");
            }
        }

        // An enterPlotId above 0 selects a plot; 0 or a negative value goes straight to the combat
        // panel.
        if (check.enterPlotId > 0)
        {
            ALDAREX.PlotMgr.Open(GetCheckPointUnit().cfg.enterPlotId);
            ZEventCenter.AddEventListener(MsgPlot.PLOT_END, PlayEndPlot);
        }
        else
        {
            OpenCombatPanel();
            SendPlotEnterGame();
        }

        ZEventCenter.DispatchEvent(new ZEvent("ENTER_FUBEN", (int)curMapID));
        //设定各种buff，国策，植灵，援军，英雄npc，神兵npc，主公npc，旧式神兵
        AddAwakenBuff();
        ALDAREX.CombatJSMgr.StartCombat();
    }

    private void AddAwakenBuff()
    {
        // Three buff steps run immediately and six are handed to BehaviourUtil.DelayCall with 0.1f
        // instead of being called here. Each step checks functionType or the fight flags itself
        // and returns early when it does not apply.
        AddHeroAwakenBuff();
        AddHeroNpcAwakenBuff();

        BehaviourUtil.DelayCall(0.1f, AddPeakTrialBuff);
        //秘境探索
        BehaviourUtil.DelayCall(0.1f, AddExploreLandBuff);
        BehaviourUtil.DelayCall(0.1f, AddHeroBuff);
        BehaviourUtil.DelayCall(0.1f, AddBossBuff);
        BehaviourUtil.DelayCall(0.1f, ArmsBookBuff);
        BehaviourUtil.DelayCall(0.1f, AddHeroArmsBooksBuff);
        AddDailyEndlessBuff();
    }

    public HeroUnit GetHeroUnitByFunction(FunctionType type, bool isHero, int heroID)
    {
        // isHero selects the player's side, otherwise the opposing side, and the stage type
        // selects the data source: ProvingGrounds units, cross-city data, the player's own heroes,
        // the cross-city, 5v5 or cross-server arena enemy, or currentOtherPlayer for the listed
        // PvP-style types. Returns null when a source is missing or a type has no source.
        if (isHero)
        {
            switch (type)
            {
                case FunctionType.ProvingGrounds:

                    if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey(heroID) &&
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit != null)
                    {
                        HeroUnit proveIngroundUnit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit;
                        return proveIngroundUnit;
                    }

                    break;
                default:

                    if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                    {
                        if (ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData != null)
                        {
                            AISHeroInfo aisInfo = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.GetAISHeroInfoByHeroId(heroID);
                            return aisInfo.heroUnit;
                        }
                    }
                    else
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroID);
                        return heroUnit;
                    }
                    break;
            }
            return null;
        }
        else
        {
            switch (type)
            {
                case FunctionType.CrossCityWar:

                    // For CrossCityWar, the first active mode among cross-city and 5v5 picks the
                    // enemy record; if neither is active, the cross-server arena enemy is used. A
                    // null cross-city or arena enemy record gives null.
                    if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                    {
                        if (ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData == null) { break; }
                        AISHeroInfo aisInfo = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.GetAISHeroInfoByHeroId(heroID);
                        return aisInfo.heroUnit;
                    }
                    else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                    {
                        AISHeroInfo aisInfo = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.GetAISHeroInfoByHeroId(heroID);
                        return aisInfo.heroUnit;
                    }
                    else
                    {
                        if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData == null) { break; }
                        AISHeroInfo aisInfo = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.GetAISHeroInfoByHeroId(heroID);
                        return aisInfo.heroUnit;
                    }

                case FunctionType.Arena:
                case FunctionType.Cart:
                case FunctionType.Sweep:
                case FunctionType.PvpFightingForLands:
                case FunctionType.CampFight:
                case FunctionType.PastureMission:
                case FunctionType.HallOfFame:
                    if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null &&
                          ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic != null &&
                          ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.ContainsKey((uint)heroID))
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic[(uint)heroID];
                        return heroUnit;
                    }

                    break;
                case FunctionType.ProvingGrounds:
                    break;
            }
            return null;
        }
    }

    public int GetAwakenLvByFunction(FunctionType type, bool isHero, int heroID)
    {
        // Same source selection as GetHeroUnitByFunction, reading heroAwakeLv from a HeroUnit or
        // heroAwakenLv from a Fighting entry matched by heroID. When an own-side case breaks out,
        // control continues into the enemy-side switch below, because the first switch has no
        // return after it; for ProvingGrounds that switch just breaks, so the result is 0. It is
        // also 0 when nothing matches.
        if (isHero)
        {
            switch (type)
            {
                case FunctionType.ProvingGrounds:

                    if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey(heroID) &&
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit != null)
                    {
                        HeroUnit proveIngroundUnit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit;
                        return (int)proveIngroundUnit.heroAwakeLv;
                    }
                    break;

                case FunctionType.CrossCityWar:
                    if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                    {
                        Fighting[] fightings = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.GetAllFightings();
                        for (int i = 0; i < fightings.Length; i++)
                        {
                            if (fightings[i].heroID == heroID)
                            {
                                return fightings[i].heroAwakenLv;
                            }
                        }
                    }
                    else
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroID);
                        return (int)heroUnit.heroAwakeLv;
                    }
                    break;
                default:
                    HeroUnit heroUnitDefaul = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroID);
                    return (int)heroUnitDefaul.heroAwakeLv;
            }
        }

        switch (type)
        {
            case FunctionType.CrossCityWar:

                if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                {
                    if (ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].heroAwakenLv;
                        }
                    }
                }
                else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                {
                    if (ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].heroAwakenLv;
                        }
                    }
                }
                else
                {
                    if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].heroAwakenLv;
                        }
                    }
                }
                break;

            case FunctionType.Arena:
            case FunctionType.Cart:
            case FunctionType.Sweep:
            case FunctionType.PvpFightingForLands:
            case FunctionType.CampFight:
            case FunctionType.PastureMission:
            case FunctionType.HallOfFame:
                if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null &&
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic != null &&
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.ContainsKey((uint)heroID))
                {
                    HeroUnit heroUnit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic[(uint)heroID];
                    return (int)heroUnit.heroAwakeLv;
                }

                break;
            case FunctionType.ProvingGrounds:
                break;
        }
        return 0;
    }

    public int GetStarLvByFunction(FunctionType type, bool isHero, int heroID)
    {
        // Reads god equipment star levels using the same source rules as GetAwakenLvByFunction.
        // The own-side switch is entered only when godEquipData has a unit for the hero;
        // otherwise, as after an own-side break, the enemy-side switch decides, giving 0 where it
        // has no case or no match.
        if (isHero && ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnitByHeroID((uint)heroID) != null)
        {
            switch (type)
            {
                case FunctionType.ProvingGrounds:

                    if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey(heroID) &&
                        ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit != null)
                    {
                        HeroUnit proveIngroundUnit = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroID].heroUnit;
                        return (int)proveIngroundUnit.godEquipStarLv;
                    }

                    break;
                case FunctionType.CrossCityWar:
                    if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                    {
                        Fighting[] fightings = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.GetAllFightings();
                        for (int i = 0; i < fightings.Length; i++)
                        {
                            if (fightings[i].heroID == heroID)
                            {
                                return fightings[i].godStarLv;
                            }
                        }
                    }
                    else
                    {
                        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroID);
                        return (int)heroUnit.godEquipStarLv;
                    }
                    break;
                default:
                    HeroUnit heroUnitDefaul = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroID);
                    return (int)heroUnitDefaul.godEquipStarLv;
            }
        }

        switch (type)
        {
            case FunctionType.CrossCityWar:

                if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                {
                    if (ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].godStarLv;
                        }
                    }
                }
                else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                {
                    if (ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].godStarLv;
                        }
                    }
                }
                else
                {
                    if (ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData == null) { break; }
                    Fighting[] fightings = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.GetAllFightings();
                    for (int i = 0; i < fightings.Length; i++)
                    {
                        if (fightings[i].heroID == heroID)
                        {
                            return fightings[i].godStarLv;
                        }
                    }
                }
                break;

            case FunctionType.Arena:
            case FunctionType.Cart:
            case FunctionType.Sweep:
            case FunctionType.PvpFightingForLands:
            case FunctionType.CampFight:
            case FunctionType.PastureMission:
            case FunctionType.HallOfFame:
                if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null &&
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic != null &&
                    ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic.ContainsKey((uint)heroID))
                {
                    HeroUnit heroUnit = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.heroInfoDic[(uint)heroID];
                    return (int)heroUnit.godEquipStarLv;
                }

                break;
            case FunctionType.ProvingGrounds:
                break;
        }
        return 0;
    }

    void AddHeroAwakenBuff()
    {
        // For every hero HeroMgr returns, adds an awaken config buff when the awaken level is
        // above 0, then every training buff from embattleData (argument 1 selects the player's own
        // list), and in a second pass the god equipment up-star buffs. Arena, Cart, CampFight,
        // PastureMission and CrossCityWar get none of these; the training list is fetched before
        // that check.
        List<int> trainBuffIds = ALDAREX.GameDataMgr.embattleData.BuffList((int)functionType, 1);//1表示自己的培养buff
        switch (functionType)
        {
            case FunctionType.Arena:
            case FunctionType.Cart:
            case FunctionType.CampFight:
            case FunctionType.PastureMission:
            case FunctionType.CrossCityWar:
                return;
        }
        List<Hero> list = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < list.Count; i++)
        {
            int awakenLv =GetAwakenLvByFunction(functionType,true,list[i].id);
            if (awakenLv > 0)
            {
                JSCAweakCfg cfg = ALDAREX.GameDataMgr.heroData.GetHeroAwakenCfg(list[i].id, awakenLv);
                list[i].buffCtrl.AddBuff(cfg.buffid);
            }
            for (int j = 0; j < trainBuffIds.Count; j++)
            {
                list[i].buffCtrl.AddBuff(trainBuffIds[j]);
            }
        }
        // The up-star buffs come from godEquipData per hero id and are added after all awaken and
        // training buffs.
        for (int i = 0; i < list.Count; i++)
        {
            List<int> awakenBuffIds = ALDAREX.GameDataMgr.godEquipData.GodEquipUpStarBuffID((uint)list[i].id);
            if (awakenBuffIds.Count > 0)
            {
                for (int j = 0; j < awakenBuffIds.Count; j++)
                {
                        list[i].buffCtrl.AddBuff(awakenBuffIds[j]);
                }
            }
        }
    }

    void AddHeroArmsBooksBuff()
    {
        // For each hero, adds the arms-book buffs whose buffTarget is 1 or 18 and skips every
        // other target. The same five stage types as in AddHeroAwakenBuff are excluded.
        List<int> trainBuffIds = ALDAREX.GameDataMgr.embattleData.BuffList((int)functionType, 1);//1表示自己的培养buff
        switch (functionType)
        {
            case FunctionType.Arena:
            case FunctionType.Cart:
            case FunctionType.CampFight:
            case FunctionType.PastureMission:
            case FunctionType.CrossCityWar:
                return;
        }
        List<Hero> list = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < list.Count; i++)
        {
            List<ArmsBookBuffUnit> buffids = ALDAREX.GameDataMgr.armsCourtData.ReturnBuffId((uint)list[i].id);
            if (buffids != null && buffids.Count > 0)
            {
                for (int j = 0; j < buffids.Count; j++)
                {
                    //0:兵法-1:先手-2:霸气-3:合击 -4:养成-5:政治-6:国家策略-7:天命-8:国策 -30: 秘境探索奇遇effbuffID
                    //6,-1:先手，18 ,1覆盖id，替换BUFF，
                    if (buffids[j].buffTarget == 1 || buffids[j].buffTarget == 18) // 兵法-1:先手buff ,-1-先手
                    {
                       list[i].buffCtrl.AddBuff(buffids[j].buffId);
                    }

                }
            }
        }

    }

    public void CheakAdvisePower()
    {
        // Compares the stage's recommended power with the team's power and logs an error when the
        // recommendation is more than five times the team power. The recommendation comes from the
        // proving-grounds robot, from the current GVE chapter while a GVE fight runs, or from the
        // checkpoint config; when none applies it stays -1, which never passes the ratio test.
        // Example: a recommendation of 60000 against a team of 10000 gives 6, which logs; 50000
        // gives exactly 5, which does not.
        int recommendPower = -1;//推荐战力
        uint teamPower = 0;//自身战力
        switch (functionType)
        {
            case FunctionType.Arena:
            case FunctionType.Cart:
            case FunctionType.Sweep:
            case FunctionType.PvpFightingForLands:
            case FunctionType.CampFight:
            case FunctionType.PastureMission:
            case FunctionType.HallOfFame:
            case FunctionType.CrossCityWar:
                return;
            case FunctionType.ProvingGrounds:
                if (ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg != null)
                {
                    recommendPower = ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.team_power;
                }
                break;
            case FunctionType.DailyExp:
            case FunctionType.DailyCopper:
            case FunctionType.TreasureExp:
            case FunctionType.EquipRefine:
            case FunctionType.TreasureRefine:
                if (ALDAREX.GameDataMgr.gveData.isInGveFighting)
                {
                    if (ALDAREX.GameDataMgr.gveData.curChapterCfg != null)
                    {
                        recommendPower = ALDAREX.GameDataMgr.gveData.curChapterCfg.suggest_power;
                    }
                }
                else
                {
                    CheckPointUnit unit=GetCheckPointUnit();
                    if (unit != null)
                    {
                        recommendPower = unit.cfg.power;
                    }
                }
                break;
            default:
                if (ALDAREX.GameDataMgr.gveData.isInGveFighting)
                {
                    if (ALDAREX.GameDataMgr.gveData.curChapterCfg != null)
                    {
                        recommendPower = ALDAREX.GameDataMgr.gveData.curChapterCfg.suggest_power;
                    }
                }
                else
                {
                    CheckPointUnit unit = GetCheckPointUnit();
                    if (unit != null)
                    {
                        recommendPower = unit.cfg.power;
                    }
                }
                break;
        }
        // Team power is the sum over proving-grounds heroes, or the sum over the peak-trial team's
        // heroes, or otherwise the player's overall Power.
        if (functionType == FunctionType.ProvingGrounds)
        {
            foreach (var item in ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic)
            {
                teamPower += item.Value.heroUnit.power;
            }
        }
        else if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
        {
            PlayerData.FightingPos[] fightings = ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam(ALDAREX.GameDataMgr.peakTrialData.peakTrialInfo.curNeedTeam);
            //计算战力
            for (int i = 0; i < fightings.Length; i++)
            {
                HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fightings[i].heroID);
                teamPower += hero.power;
            }
        }
        else
        {
            teamPower = ALDAREX.GameDataMgr.playerData.Power;
        }
        // A teamPower of 0 skips the check, so the ratio is never divided by zero. The editor logs
        // labelled values; other builds log the same three numbers under neutral labels.
        if (teamPower != 0 && recommendPower != 0 && (recommendPower * 1.0f) / teamPower > 5f)
        {
            string str = "";
            if (Application.isEditor)
            {
                str = "关卡战力验证：";
                str += EString.EFormat("关卡ID：{0},", curMapID);
                str += EString.EFormat("推荐战力：{0},", recommendPower);
                str += EString.EFormat("玩家：{0},", teamPower);
                EDebug.LogError(str);
            }
            else
            {
                string words = "paomadeng：";
                words += EString.EFormat("value01：{0},", curMapID);
                words += EString.EFormat("value02：{0},", recommendPower);
                words += EString.EFormat("value03：{0},", teamPower);
                EDebug.LogError(words);
            }
        }
    }

    /// <summary>
    /// 添加敌方英雄NPC的觉醒、培养及神兵星级BUFF
    /// </summary>
    void AddHeroNpcAwakenBuff()
    {
        // Runs only for Sweep, PvpFightingForLands and HallOfFame. Argument 2 to BuffList selects
        // the list used for the opposing side, where the player's own methods pass 1.
        List<int> trainBuffIds = ALDAREX.GameDataMgr.embattleData.BuffList((int)functionType, 2);
        switch (functionType)
        {
            case FunctionType.Sweep:
            case FunctionType.PvpFightingForLands:
            case FunctionType.HallOfFame:
                break;
            default:
                return;
        }
        List<CombatEntity> list = NpcMgr.instance.GetHeroNpcList();
        for (int i = 0; i < list.Count; i++)
        {
            int awakenLv = GetAwakenLvByFunction(functionType, false, list[i].id);
            if (awakenLv > 0)
            {
                JSCAweakCfg cfg = ALDAREX.GameDataMgr.heroData.GetHeroAwakenCfg(list[i].id, awakenLv);
                list[i].buffCtrl.AddBuff(cfg.buffid);
            }
            for (int j = 0; j < trainBuffIds.Count; j++)
            {
                list[i].buffCtrl.AddBuff(trainBuffIds[j]);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            // A star level n adds the buffs of star configs 1002 through 1002 + n - 1, skipping a
            // buff_id of 0; for example, level 3 reads configs 1002, 1003 and 1004. The editor
            // also logs each added buff.
            int starLv = GetStarLvByFunction(functionType, false, list[i].id);
            if (starLv > 0)
            {
                for (int j = 0; j < starLv; j++)
                {
                    int buffId = CfgMgr.Instance.GetHeavenWeaponStarCfg(1002 + j).buff_id;
                    if (buffId != 0)
                    {
                        list[i].buffCtrl.AddBuff(buffId);
                        if (Application.isEditor)
                        {
                            EDebug.LogWarning(EString.EFormat("英雄名称：{2}，神兵星级：{0}，buffID：{1},添加成功", starLv, buffId, list[i].name));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 添加敌方英雄NPC的兵法BUFF
    /// </summary>
    void ArmsBookBuff()
    {
        // Same stage filter as AddHeroNpcAwakenBuff. Looks up each enemy NPC's HeroUnit and adds
        // the arms-book buffs targeting 1 or 18, skipping empty book slots; a hero record must
        // exist for every NPC.
        switch (functionType)
        {
            case FunctionType.Sweep:
            case FunctionType.PvpFightingForLands:
            case FunctionType.HallOfFame:
                break;
            default:
                return;
        }
        List<CombatEntity> list = NpcMgr.instance.GetHeroNpcList();
        for (int i = 0; i < list.Count; i++)
        {
            HeroUnit hero = GetHeroUnitByFunction(functionType, false, list[i].id);
            for (int j = 0; j < hero.armsBookList.Length; j++)
            {
                if (hero.armsBookList[j] != null)
                {
                    for (int k = 0; k < hero.armsBookList[j].buffTargetList.Count; k++)
                    {
                        var buff = hero.armsBookList[j].buffTargetList[k];
                        if (buff.buffTarget == 18 || buff.buffTarget == 1)
                        {
                            list[i].buffCtrl.AddBuff(buff.buffId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 添加巅峰试炼BUFF
    /// </summary>
    void AddPeakTrialBuff()
    {
        // Applies only to a PuConquer stage that is also a peak-trial checkpoint with a config.
        // Each of hero_buff and hero_debuff is given to every hero when it is above 0.
        if (functionType != FunctionType.PuConquer || !ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint()) { return; }

        JSCDFSLCheckpointCfg cfg = CfgMgr.Instance.GetDFSLCheckpointCfg((int)ALDAREX.GameDataMgr.levelData.curMapID);

        if (cfg == null) { return; }

        List<Hero> list = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < list.Count; i++)
        {
            if (cfg.hero_buff > 0)
            {
                list[i].buffCtrl.AddBuff(cfg.hero_buff);
            }
            if (cfg.hero_debuff > 0)
            {
                list[i].buffCtrl.AddBuff(cfg.hero_debuff);
            }
        }
    }

    /// <summary>
    /// 添加秘境探索BUFF
    /// </summary>
    void AddExploreLandBuff()
    {
        // Applies to PuConquer or Arena stages that are explore-land checkpoints. Heroes get
        // hero_buff when it is above 0. Every monster present gets monster_buff without a zero
        // check, and the same buff is also registered as a global NPC buff.
        if (functionType != FunctionType.PuConquer && functionType != FunctionType.Arena) { return; }
        if (!ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint()) { return; }

        JSCZCMonsterLvCfg cfg = CfgMgr.Instance.GetZCMonsterLvCfg(ALDAREX.GameDataMgr.exploreLandData.curLayerInfo.id);

        if (cfg == null) { return; }

        List<Hero> list = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < list.Count; i++)
        {
            if (cfg.hero_buff > 0)
            {
                list[i].buffCtrl.AddBuff(cfg.hero_buff);
            }
        }

        List<CombatEntity> monsterlist = NpcMgr.instance.GetAllMonsters();
        for (int i = 0; i < monsterlist.Count; i++)
        {
            monsterlist[i].buffCtrl.AddBuff(cfg.monster_buff);
        }
        NpcMgr.instance.AddGlobalBuff(cfg.monster_buff);
    }

    /// <summary>
    /// 日常无尽BUFF
    /// </summary>
    void AddDailyEndlessBuff()
    {
        // Runs only when the daily endless flag is set and the stage is one of the five daily
        // types. recordDailyEndlessBuff is parsed into buff ids by JSUtil.GetArticle_Int; each id
        // is added to every current monster and registered as a global NPC buff. A null or empty
        // string adds nothing.
        if (!IsDailyEndlessFight()) { return; }
        switch(functionType)
        {
            case FunctionType.DailyExp:
            case FunctionType.DailyCopper:
            case FunctionType.TreasureExp:
            case FunctionType.EquipRefine:
            case FunctionType.TreasureRefine:
                if (!string.IsNullOrEmpty(recordDailyEndlessBuff))
                {
                    int[] buffids = JSUtil.GetArticle_Int(recordDailyEndlessBuff);
                    List<CombatEntity> monsterlist = NpcMgr.instance.GetAllMonsters();

                    for (int i = 0; i < buffids.Length; i++)
                    {
                        for (int m = 0; m < monsterlist.Count; m++)
                        {
                            monsterlist[m].buffCtrl.AddBuff(buffids[i]);
                        }
                        NpcMgr.instance.AddGlobalBuff(buffids[i]);
                    }
                }
                break;

        }
        
    }
    
    /// <summary>
    /// 添加后宫美女-封印英雄BUFF
    /// </summary>
    void AddHeroBuff()
    {
        // Runs for ShiliChallenge with comeInFighting 1, the value SetFunctionFight sets for
        // FFT_HamemBoss. The checkpoint id from haremData selects the config, whose buff, when
        // above 0, goes to every hero.
        if (functionType != FunctionType.ShiliChallenge  || ALDAREX.GameDataMgr.haremData.comeInFighting !=1) { return; }

        int checkId = ALDAREX.GameDataMgr.haremData.ReturnCheckId((int)ALDAREX.GameDataMgr.levelData.curMapID);

        JSCBeauty10ChecktypeCfg cfg = CfgMgr.Instance.GetBeauty10ChecktypeCfg(checkId);

        if (cfg == null) { return; }

        List<Hero> list = HeroMgr.instance.GetAllHeros();
        for (int i = 0; i < list.Count; i++)
        {
            if (cfg.buff > 0)
            {
                list[i].buffCtrl.AddBuff(cfg.buff);
            }
        }
    }

    /// <summary>
    /// 添加NPC（Boss）BUFF
    /// </summary>
    void AddBossBuff()
    {
        // Same gate as AddHeroBuff. Element 4 of haremData.ReturnAttributes is used as a buff id,
        // with 0 meaning none; it is given to every monster and registered as a global NPC buff.
        // The array must have at least five elements.
        if (functionType != FunctionType.ShiliChallenge  || ALDAREX.GameDataMgr.haremData.comeInFighting != 1) { return; }

        if (ALDAREX.GameDataMgr.haremData.ReturnAttributes() == null) { return; }

        int skyid = (int)ALDAREX.GameDataMgr.haremData.ReturnAttributes()[4];
        if (skyid == 0) { return; }
        List<CombatEntity> list = NpcMgr.instance.GetAllMonsters();
        for (int i = 0; i < list.Count; i++)
        {
            list[i].buffCtrl.AddBuff(skyid);
        }
        NpcMgr.instance.AddGlobalBuff(skyid);

    }

    void ExitEnded(ZEvent ev)
    {
        // One-shot handler for the panel-ready event subscribed in ExitCheckPoint. If
        // mainUIFunctionData reports an open function it returns at once, before ExitToPanelID is
        // reset. Otherwise it opens the panel chosen by ExitToPanelID, with None deferring to
        // BackOpenPanel, and then sets ExitToPanelID back to None.
        ZEventCenter.RemoveEventListener("LOAD_SCENE_PANEL_OK", ExitEnded);
        ALDAREX.FaceCenter.CloseLoadingFace();

        if (ALDAREX.GameDataMgr.mainUIFunctionData.IsHaveOpenFuntion)
            return;

        switch (ExitToPanelID)
        {
            case PanelID.None://进副本前是非主城界面，跳回之前的界面
                BackOpenPanel();
                break;
            case PanelID.MainFace://回到主界面
			
			{
				
				
				// Opens the main panel first; the first-recharge face or the GVE event is then
				// added on top when its conditions hold.
				ZEventCenter.DispatchEvent(new ZEvent("OPEN_PANEL", 1));
				if (ACTIVE_FIRSH_RECHARGE_ID == ALDAREX.GameDataMgr.levelData.curMapID
                    &&ALDAREX.GameDataMgr.newFirstRechargeData.isFinished == 0
                    && beforeEnterCheckState != CHECK_POINT_STATE.Unlock)
                {
                    ALDAREX.FaceCenter.OpenNewRechargeFace();
                }
                else if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID)) //如果刚刚打完GVE，退出该界面
                {
                    ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_GVEOPENFIGHTFACE));
                }
                break;
			}
            case PanelID.HeroFace://武将信息
                ALDAREX.FaceCenter.OpenHeroFace();
                break;
            case PanelID.BuddyFace://牧场
                ALDAREX.FaceCenter.OpenBuddyFace();
                break;
            case PanelID.HeroInfoFace://武将信息
                ALDAREX.FaceCenter.OpenHeroInfoFace();
                break;
            case PanelID.EquipFace://装备
                ALDAREX.FaceCenter.OpenEquipFace(EquipFaceMdt.EquipFaceToggle.Prop);
                break;
            case PanelID.TeamFace://布阵
                ALDAREX.FaceCenter.OpenTeamFace();
                break;
            case PanelID.FriendBossFace://好友BOSS
                ALDAREX.FaceCenter.OpenFriendBossFace();
                break;
            case PanelID.ShiliFubenFace://实力副本
                ALDAREX.FaceCenter.OpenShiLiJieZhu();
                ALDAREX.FaceCenter.OpenShiliFubenFace();
                break;
            case PanelID.BiaocheMainFace://镖车
                ALDAREX.FaceCenter.OpenBiaocheMainFace();
                break;
            case PanelID.ExploreLandFace://秘境探索
                ALDAREX.FaceCenter.OpenExploreLandFace();
                break;
            case PanelID.LiaoTianFace://聊天
                ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
                break;
            case PanelID.ArenaFace://竞技场
                ALDAREX.FaceCenter.OpenArenaFace();
                break;
            case PanelID.ArenaInterServiceFace://跨服竞技场
                MsgArenaInterService.Instance.Req15001();
                break;
            case PanelID.MingGeFace:
                ALDAREX.FaceCenter.OpenMingGeFace();
                break;
            case PanelID.GveEntranceFace:
                ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_GVEOPENFIGHTFACE));
                break;
            case PanelID.PeakTrialReadyFace://巅峰试炼
                if (ALDAREX.GameDataMgr.peakTrialData.isHaveAward)
                {
                    ALDAREX.FaceCenter.OpenPeakTrialFace();
                }
                else
                {
                    ALDAREX.FaceCenter.OpenPeakTrialReadyFace();
                }
                break;
            case PanelID.CrossCityWarFace:
                ALDAREX.GameDataMgr.haremData.isOpenBeautySan = true;
                ALDAREX.GameDataMgr.haremData.openMethod = 0;
                ALDAREX.FaceCenter.OpenCrossCityWarFace();
                break;
        }
        this.ExitToPanelID = PanelID.None;
    }

    /// <summary>
    /// 返回之前进副本前的界面
    /// </summary>
    private void BackOpenPanel()
    {
        // Reopens the panel for the stage type when no explicit exit target was set. For the three
        // chapter modes it also restores curChapterId from QuitlyGotoID, so replaying a cleared
        // stage returns to the chapter shown before entering, while a first clear leaves 0 and
        // lets GetCurShowChapterId pick the highest open chapter.
        switch (functionType)
        {
            /*常规类*/
            case FunctionType.PuConquer:case FunctionType.Elite: case FunctionType.MingJiangCe: //朴、精、名将
                curChapterId = QuitlyGotoID;
                if (ACTIVE_FIRSH_RECHARGE_ID == ALDAREX.GameDataMgr.levelData.curMapID
                    &&beforeEnterCheckState != CHECK_POINT_STATE.Unlock
                    && ALDAREX.GameDataMgr.newFirstRechargeData.isFinished == 0)
                {
                    ALDAREX.FaceCenter.OpenNewRechargeFace();
                }
                else//如果刚刚打完GVE，退出该界面
                {
                    if (GveData.IsGveCheckPoint((int)ALDAREX.GameDataMgr.levelData.curMapID))
                    {
                        ZEventCenter.DispatchEvent(new ZEvent(PanelEventID.EV_GVEOPENFIGHTFACE));
                    }
                    else
                    {
                        ALDAREX.FaceCenter.OpenSceneFace();
                    }
                }break;
            case FunctionType.Huangjing:
                ALDAREX.FaceCenter.OpenTaixuFace();
                break;
            case FunctionType.PastureMission:
                // PlayerInformation values 1 to 10 each pick a return panel; any other value opens
                // nothing.
                if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 1)
                {
                    ALDAREX.FaceCenter.OpenBuddyFace();
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 2)
                {
                    ALDAREX.FaceCenter.OpenCrossRankFace();
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 3)
                {
                    ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 4)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(101);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 5)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(201);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 6)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(301);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 7)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(401);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 8)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(601);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 9)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(701);
                }
                else if (ALDAREX.GameDataMgr.playerData.PlayerInformation == 10)
                {
                    ALDAREX.FaceCenter.OpenTopInfoFace(801);
                }
                break;
            /*竞技场*/
            case FunctionType.Arena:
                ALDAREX.FaceCenter.OpenArenaFace();
                OpenHightReward();
                break;
            /*跨服竞技场、*/
            case FunctionType.CrossCityWar:    
                // The first active mode decides the request: cross-city, then cross 5v5, otherwise
                // the cross-server arena request.
                if (ALDAREX.GameDataMgr.crossCityWarData.isCrossCity)
                {
                    ALDAREX.GameDataMgr.haremData.openMethod = (int)SelectGoodType.Arena;
                    MsgCrossCityWar.Instance.ReqCrossCityWarInto();
                }
                else if (ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
                {
                    ALDAREX.GameDataMgr.crossArena5V5Data.isOpenMainFace = true;
                    MsgCrossArena5V5.Instance.ReqInto();
                }
                else
                {
                    MsgArenaInterService.Instance.Req15001();
                }
                break;
            /*铜钱、经验、宝物经验、装备精炼、宝物精炼*/
            case FunctionType.DailyCopper: 
            case FunctionType.DailyExp:
            case FunctionType.TreasureExp:
            case FunctionType.EquipRefine: 
            case FunctionType.TreasureRefine:
                ALDAREX.FaceCenter.OpenDailyDekaronFace();
                break;
            /*扫荡*/
            case FunctionType.Sweep:
                ALDAREX.FaceCenter.OpenRobFace();
                break;
            case FunctionType.GoldCoast:
                ALDAREX.FaceCenter.OpenKruunnuFaceMdt();
                break;
            case FunctionType.FriendBoss:
                ALDAREX.FaceCenter.OpenFriendBossFace();
                break;
            case FunctionType.ShiliChallenge:
                ALDAREX.FaceCenter.OpenShiLiJieZhu();
                ALDAREX.FaceCenter.OpenShiliFubenFace();
                break;
            case FunctionType.PvpFightingForLands:
                ALDAREX.FaceCenter.OpenFightForFace();
                ALDAREX.GameDataMgr.fightforData.OpenPromotionPopupFace();
                break;
            case FunctionType.CampFight:
                // When the camp fight is unopened, the PvP face opens with a c4028 floating
                // message instead of the camp fight face.
                if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() != CAMPFIGHT_OPEN_STATE.UNOPEN)
                {
                    ALDAREX.GameDataMgr.campFightData.IsSceneExit = true;
                    ALDAREX.FaceCenter.OpenCampFightMainFace();
                }
                else
                {
                    ALDAREX.FaceCenter.OpenPvpFace();
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TopCommon, 0, JSUtil.FormatUIString(uis.c4028));
                }
                break;
            case FunctionType.ProvingGrounds:
                ALDAREX.FaceCenter.OpenProvingGroundsFightingFace();
                MsgProvingGrounds.Instance.Req14031(true);
                break;
            case FunctionType.HallOfFame:
                ALDAREX.FaceCenter.OpenHallOfFameFace(true);
                break;
            case FunctionType.Cart:
                ALDAREX.FaceCenter.OpenBiaocheMainFace();
                break;
        }
    }

    public bool IsPassChapter(int id)
    {
        // True only when every checkpoint of the chapter is Unlock. An unknown id gives false, and
        // a chapter with an empty chckArr gives true. Each lookup may create a checkpoint unit.
        ChapterUnit unit = GetChapterUnit(id);
        bool isPass = false;
        if (unit != null)
        {
            isPass = true;
            for (int i = 0; i < unit.chckArr.Length; i++)
            {
                isPass &= (GetCheckPointUnit((uint)unit.chckArr[i]).state == CHECK_POINT_STATE.Unlock);
            }
        }     
        return isPass;
    }

    public bool IsPassLevel(int id)
    {
        // Unlock is the cleared state. GetCheckPointUnit creates a unit for an unseen id, so an
        // unseen id reports that new unit's state.
        CheckPointUnit unit = GetCheckPointUnit((uint)id);
        if (unit == null)
        {
            return false;
        }
        return unit.state == CHECK_POINT_STATE.Unlock;
    }

    //打开竞技场领取界面
    public void OpenHightReward()
    {
        // Opens one rank reward face per pending reward id, then clears the list so the same
        // rewards are not shown again on the next return.
        if (ALDAREX.GameDataMgr.arenaData.hightRankRewards.Count > 0)
        {
            foreach (uint unit in ALDAREX.GameDataMgr.arenaData.hightRankRewards)
            {
                ALDAREX.FaceCenter.OpenRankRewardFace(1, unit);
            }
            ALDAREX.GameDataMgr.arenaData.hightRankRewards.Clear();
        }
    }

    void PlayEndPlot(ZEvent ev)
    {
        // One-shot handler for PLOT_END, registered by EnterEnded; it opens the combat panel and
        // fires the enter-game plot trigger only after the entry plot finishes.
        ZEventCenter.RemoveEventListener(MsgPlot.PLOT_END, PlayEndPlot);
        OpenCombatPanel();

        SendPlotEnterGame();
    }

    /// <summary>打开战斗界面</summary>
    void OpenCombatPanel()
    {
        // panelType 1, 2 and 4 open fixed combat faces. Type 3 builds a rob-style face from Sweep
        // data (own fighting heroes against currentOtherPlayer) or from ProvingGrounds data
        // (heroes in fight state against the robot config), and opens nothing for other stage
        // types. Type 0 opens no face.
        JSCCheckpointCfg checkCfg = GetCheckPointUnit().cfg;
        if (checkCfg.panelType == 1)
        {
            ALDAREX.FaceCenter.OpenCombatFace();
        }
        else if (checkCfg.panelType == 2)
        {
            ALDAREX.FaceCenter.OpenCombat_pvpFace();
        }
        else if (checkCfg.panelType == 3)
        {
            switch (functionType)
            {
                case FunctionType.Sweep:
                    {
                        ALDAREX.FaceCenter.OpenCombat_robFace(ALDAREX.GameDataMgr.heroData.GetHeroListFighting(), ALDAREX.GameDataMgr.playerData.Name
                            , ALDAREX.GameDataMgr.playerData.Power, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name
                            , ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power);
                    }
                    break;
                case FunctionType.ProvingGrounds:
                    {
                        List<ProvingGroundsHeroRealInfo> infos = ALDAREX.GameDataMgr.provingGroundsData.GetHeroRealInfoList();
                        List<HeroUnit> list = new List<HeroUnit>();
                        for (int i = 0; i < infos.Count; i++)
                        {
                            if (infos[i].IsFightState)
                            {
                                list.Add(infos[i].heroUnit);
                            }
                        }
                        ALDAREX.FaceCenter.OpenCombat_robFace(list, ALDAREX.GameDataMgr.playerData.Name
                            , ALDAREX.GameDataMgr.provingGroundsData.power, ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.enemy_name
                            , ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg.team_power);
                    }
                    break;
            }
        }
        else if (checkCfg.panelType == 4)
        {
            ALDAREX.FaceCenter.OpenCombat_AIS_PVPFace();
        }

        // Any nonzero panelType clears the combat info and re-adds the three bonus attribute lists
        // for that panel type.
        if (checkCfg.panelType != 0)
        {
            ALDAREX.CombatInfoMgr.Clear();
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetReinPlusAttStrList(), checkCfg.panelType);
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetLeadPlusAttStrList(), checkCfg.panelType);
            ALDAREX.CombatInfoMgr.AddShowAddAtt(GameMgr.instance.GetSpeCheckPlusAttStrList(), checkCfg.panelType);
        }
    }

    void SendPlotEnterGame()
    {
        // Builds an EnterGame plot trigger for the current stage carrying the hero ids from the
        // first four Fighting slots, skipping empty slots whose id is 0 or less; Fighting must
        // have at least four entries.
        PlotFightTalkMgr.PlotTermParam param = new PlotFightTalkMgr.PlotTermParam();
        param.type = PlotFightTalkMgr.TestingType.EnterGame;
        param.sceneId = (int)curMapID;
        for (int i = 0; i < 4; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                param.teamHeros.Add(ALDAREX.GameDataMgr.playerData.Fighting[i].heroID);
            }
        }

        ZEventCenter.DispatchEvent(new ZEvent(MsgPlot.TRIGGER_PLOT, param));
    }

    //是否有日常副本开启
    public bool IsHaveDailyDekaronActive()
    {
        // True when any daily chapter can be challenged now, testing each one with
        // DailyDisEquipType as the childtype.
        List<ChapterUnit> list = GetDailyChapterList();
        for (int i = 0; i < list.Count; i++)
        {
            if (CanDailyDekaronActive(list[i].id, DailyDisEquipType))
            {
                return true;
            }
        }
        return false;
    }

    //判断该日常副本可以开启挑战，判断依据：1为关卡开放时间;2开启等级
    public bool CanDailyDekaronActive(int chapterId, int childtype)
    {
        // All four conditions must hold: entries left, a cooldown at or below 0, the weekday check
        // from IsFuncOpening, and a player level at least the chapter's openLevel. The daily unit
        // for the chapter's type must already be registered.
        ChapterUnit chapter = GetChapterUnit(chapterId);
        DailyActiveUnit daily = ALDAREX.GameDataMgr.levelData.GetDailyActiveUnit((FunctionType)chapter.cfg.type, childtype);
        if (daily.surpCount > 0 && daily.TimeCD <= 0 && IsFuncOpening(chapter.id, childtype) && chapter.cfg.openLevel <= ALDAREX.GameDataMgr.playerData.Level)
            return true;
        return false;
    }

    /// <summary>
    /// 功能是否开启日期
    /// </summary>
    public bool IsFuncOpening(int id)
    {
        // Dispatches on the chapter's type to a weekday check; EquipRefine uses the endless check
        // when DailyDisEquipType is nonzero. Types other than the five daily ones give false.
        var ftype = (FunctionType)ALDAREX.GameDataMgr.levelData.GetChapterUnit(id).cfg.type;
        switch (ftype)
        {
            case FunctionType.DailyCopper:
                return IsOpenCopperCheck();
            case FunctionType.DailyExp:
                return IsOpenExpCheck();
            case FunctionType.TreasureExp:          
                return IsOpenBaowuExpCheck();
            case FunctionType.EquipRefine:
                if (DailyDisEquipType != 0)
                {
                    return IsOpenEndlessCheck();
                }
                else
                {
                    return IsOpenEquipRefineCheck();
                }
            case FunctionType.TreasureRefine:
                return IsOpenBaowuRefineCheck();
        }
        return false;
    }

    /// <summary>
    /// 功能是否开启日期
    /// </summary>
    public bool IsFuncOpening(int id, int childtype)
    {
        // Same as the single-argument overload, except that the caller's childtype replaces
        // DailyDisEquipType when choosing between the endless and equipment refine checks.
        var ftype = (FunctionType) ALDAREX.GameDataMgr.levelData.GetChapterUnit(id).cfg.type;
        switch (ftype)
        {
            case FunctionType.DailyCopper:
                return IsOpenCopperCheck();
            case FunctionType.DailyExp:
                return IsOpenExpCheck();
            case FunctionType.TreasureExp:
                return IsOpenBaowuExpCheck();
            case FunctionType.EquipRefine:
                if (childtype != 0)
                {
                    return IsOpenEndlessCheck();
                }
                else
                {
                    return IsOpenEquipRefineCheck();
                }
            case FunctionType.TreasureRefine:
                return IsOpenBaowuRefineCheck();
        }
        return false;
    }

    /// <summary>
    /// Experience, copper and endless stages are open every day.
    /// </summary>
    private bool IsOpenExpCheck()//经验副本
    {
        return true;
    }

    private bool IsOpenCopperCheck()//铜钱副本
    {
        return true;
    }

    private bool IsOpenEndlessCheck()
    {
        return true;
    }

    private bool IsOpenBaowuExpCheck()
    {
        // Subtracting 5 * 3600 seconds from serverTime moves the day boundary to 05:00, so 03:00
        // on a Wednesday still counts as Tuesday and the stage is open. Open days are Tuesday,
        // Thursday, Saturday and Sunday.
        switch (JSDateUtil.GetDayOfWeek(TimeMgr.serverTime - 5 * 3600))
        {
            //星期日	星期一	星期二	星期三	星期四	星期五	星期六
            case DayOfWeek.Tuesday:
            case DayOfWeek.Thursday:
            case DayOfWeek.Saturday:
            case DayOfWeek.Sunday:
                return true;
        }
        return false;
    }

    private bool IsOpenBaowuRefineCheck()
    {
        // Same 05:00 day boundary and same four open days as IsOpenBaowuExpCheck.
        switch (JSDateUtil.GetDayOfWeek(TimeMgr.serverTime - 5 * 3600))
        {
            //星期日	星期一	星期二	星期三	星期四	星期五	星期六
            case DayOfWeek.Tuesday:
            case DayOfWeek.Thursday:
            case DayOfWeek.Saturday:
            case DayOfWeek.Sunday:
                return true;
        }
        return false;
    }

    /// <summary>
    /// Open Monday, Wednesday, Friday and Sunday, with the same 05:00 boundary: 04:00 on a Tuesday
    /// still counts as Monday and is open.
    /// </summary>
    private bool IsOpenEquipRefineCheck()
    {//采用系统日期，开始节点为5点，护甲 兵器     1、3、5开启兵器   2、4、6开启护甲  周日全天开启
        switch (JSDateUtil.GetDayOfWeek(TimeMgr.serverTime - 5 * 3600))
        {
            //星期日	星期一	星期二	星期三	星期四	星期五	星期六
            case DayOfWeek.Monday:
            case DayOfWeek.Wednesday:
            case DayOfWeek.Friday:
            case DayOfWeek.Sunday:
                return true;
        }
        return false;
    }

    public bool IsSupportDoubleCopperAndExp(FunctionType funType = FunctionType.None)
    {
        // Only DailyCopper counts as supported; with the default None, the current stage's bigType
        // is tested instead.
        if (funType == FunctionType.None)
        {
            funType = (FunctionType)GetCheckPointUnit().cfg.bigType;
        }
        bool isSupport = (funType == FunctionType.DailyCopper);  
        return isSupport;
    }

    public bool IsOpenDoubleRewardByCurCheck()
    {
        // Checks the double-reward activity for the mode of the stage named by curMapID.
        return IsOpenDoubleRewards((FunctionType)GetCheckPointUnit().cfg.bigType);
    }

    public bool IsOpenDoubleRewards(FunctionType type)
    {
        // Maps each mode to its double-reward activity; PuConquer and Elite share one activity,
        // and modes not listed give false.
        switch (type)
        {
            //双倍铜钱 
            case FunctionType.PuConquer:
            case FunctionType.Elite:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.GKCCSB);
            //双倍经验  
            case FunctionType.DailyExp:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.JYFBSB);
            //双倍铜钱/经验  
            case FunctionType.DailyCopper:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.JBFBSB);
            //双倍宝物经验  
            case FunctionType.TreasureExp:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.BWJYSB);
            //双倍装备精炼  
            case FunctionType.EquipRefine:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.ZBJLSB);
            //双倍宝物精炼  
            case FunctionType.TreasureRefine:
                return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.BWJLSB);
        }
        return false;
    }

    //是否日常无尽副本战斗标识
    public bool isDailyEndlessFight { get; set; }
    //记录的日常无尽BUFF
    public string recordDailyEndlessBuff { get; set; }
    public float DailyEndlessDropCoefficient { get; set; }
    //日常无尽副本的关卡ID，出战斗界面取率信息
    public int DailyEndlessLevel { get; set; }
    /// <summary>
    /// isDailyEndlessFight is set by SetFunctionFight for FFT_DailyEndless and cleared by
    /// SetExitCheckResetFunctionFight and by Reset. AddDailyEndlessBuff uses it to decide whether
    /// recordDailyEndlessBuff applies.
    /// </summary>
    public bool IsDailyEndlessFight()
    {
        return isDailyEndlessFight;
    }

    public int GetCfgJointId(int chapterid, int level)//类型间隔10，后两位是从0到8 格式：10 00
    {
        // Joins chapterid and level padded to four digits, which equals chapterid * 10000 + level
        // for levels 0 to 999. Chapterid 10 with level 5 gives "10000" + "5" = 100005; level 12
        // gives "1000" + "12" = 100012; level 100 gives "100" + "100" = 100100. int.Parse throws
        // when the joined digits exceed int range.
        return int.Parse("" + chapterid * (level < 10 ? 1000 : level>=100?10:100) + level);
    }

    public int GetEndlessCheckMax(int type,int childtype = 0)
    {
        // Needs InitEndlessData to have run. childtype 0 reads the count for the type from
        // endlessLevelDic, which must contain that type; any other childtype returns the type2 1
        // count, whatever the type.
        if (childtype == 0)
        {
            return endlessLevelDic[type].level;
        }
        else
        {
            return zhanchuiUnit.level;
        }
    }


    public void SetFunctionFight()
    {
        // Turns the pending FightType into one data flag; comeInFighting becomes 1 for
        // FFT_HamemBoss and 2 for FFT_ShiLiBoss. FightType is then reset, so a later call without
        // a new EnterCheckPoint sets nothing. Flags set here stay set until
        // SetExitCheckResetFunctionFight.
        switch (FightType)
        {
            case FunctionFightType.FFT_PeakTrial:
                ALDAREX.GameDataMgr.peakTrialData.isPTFighting = true;
                break;
            case FunctionFightType.FFT_DailyEndless:
                ALDAREX.GameDataMgr.levelData.isDailyEndlessFight = true;
                break;
            case FunctionFightType.FFT_ExploreLand:
                ALDAREX.GameDataMgr.exploreLandData.isExploreLandFight = true;
                break;
            case FunctionFightType.FFT_HamemBoss:
                ALDAREX.GameDataMgr.haremData.comeInFighting = 1;
                break;
            case FunctionFightType.FFT_ShiLiBoss:
                ALDAREX.GameDataMgr.haremData.comeInFighting = 2;
                break;
            case FunctionFightType.FFT_None:         
                break;
        }
        FightType = FunctionFightType.FFT_None;
    }

    public void SetExitCheckResetFunctionFight()
    {
        // Clears all four fight flags that SetFunctionFight can set; ExitCheckPoint calls it first
        // so that nothing later in the exit sequence sees a flag from the fight just left.
        ALDAREX.GameDataMgr.peakTrialData.isPTFighting = false;
        ALDAREX.GameDataMgr.exploreLandData.isExploreLandFight = false;
        ALDAREX.GameDataMgr.levelData.isDailyEndlessFight = false;
        ALDAREX.GameDataMgr.haremData.comeInFighting = 0;
    }

    public bool CanMingJianClick = true;
    public void Reset()
    {
        // Clears per-session state: checkpoint units are reset in place and stay cached, daily
        // units and endless tables are dropped, and stage fields are zeroed. The enter-scene
        // listeners are removed, while the chapter units, the reward tables and the VIP listener
        // from the constructor stay, as does a pending ExitEnded listener. isInitEndlessLevelCfg
        // returns to true, marking the endless tables as needing InitEndlessData again.
        for (int i = 0; i < _checkList.Count; i++)
		{
			_checkList[i].Reset();
		}
        _dailyActiveList.Clear();
        listAwardPushMap.Clear();
        _dailyActiveDic.Clear();
        zhanChuiUnit = null;

        SweepDataList = null;
        IsFirstOpenSceneFace = true;
        PvpIndex = 0.0f;

        curMapID = 0;
        curChapterId = 0;
        enter_surp_cound = 0;
        NewOpenCheckID = 0;
        QuitlyGotoID = 0;

        DailyDisEquipType = 0;
        DailyEndlessLevel = 0;
        isDailyEndlessFight = false;
        recordDailyEndlessBuff = "";
        DailyEndlessDropCoefficient = 0;
        ExitToPanelID = PanelID.None;
        functionType = FunctionType.None;
        beforeEnterCheckState = CHECK_POINT_STATE.New;

        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_START_LOAD, StartLoadScene);
        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_LOAD_OK, EnterEnded);

        if (endlessLevelDic != null)
        {
            endlessLevelDic.Clear();
        }
        zhanchuiUnit = null;

        isInitEndlessLevelCfg = true;
    }

    public LevelDataCSObj ToCSObj()
    {
        // Copies the current stage's id, stars, remaining entries and state into a new
        // LevelDataCSObj, raising a negative entry count to 0.
        LevelDataCSObj data = new LevelDataCSObj();

        CheckPointUnit check = GetCheckPointUnit();

        data.id = check.id;
        data.stars = check.stars;
        data.surpEnterCount = check.surpEnterCount < 0 ? 0 : check.surpEnterCount;
        data.state = check.state;

        return data;
    }

    #endregion
}

#endregion
