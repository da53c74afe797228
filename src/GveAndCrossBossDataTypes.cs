/*
 * Client-side data holders for guild team dungeons and cross-server bosses. Each class keeps
 * values received from server messages or chosen by the player, and most property setters
 * immediately derive dependent fields from CfgMgr tables or from the shared
 * ALDAREX.GameDataMgr.gveData chapter data. Because setters do these lookups, assignment order
 * matters: indexInTeam before serverLineState, currentTime before startTime, fbType before
 * customsMaxDifficult, willChapterID before needPower, and type before chapterID. Scene data is
 * rebuilt whenever its ID changes, while server-fed state can be reset on its own. Remaining times
 * are measured against ZMG.TimeMgr.serverTime and floored at zero.
 */
using UnityEngine;
using System.Collections.Generic;

//帮派数据
public class GvePlayerData
{
    /// <summary>
    /// Team slot that marks the leader; the indexInTeam setter compares against it.
    /// </summary>
    const uint leaderIndex = 1;
    public bool isLeaderInTeam { get; private set; }
    public uint roleID = 0;
    public uint roleLv;
    public string roleName = "";
    public string roleUnionName = "";
    public uint rolePower;
    public uint headID;
    public uint headFrameID;

    private GveLineState _serverLineState = GveLineState.OffLine;
    public GveLineState serverLineState
    {
        get { return _serverLineState; }
        // Readiness depends on role: a member counts as ready in the Ready state, while the leader
        // counts as ready when OnLine. indexInTeam must therefore be set first, or isReadyInTeam
        // is computed with the wrong role. Example: the leader at index 1 set to OnLine gives
        // true; a member set to OnLine gives false.
        set
        {
            _serverLineState = value;
            if ((value == GveLineState.Ready && !isLeaderInTeam) || (value == GveLineState.OnLine && isLeaderInTeam))
            {
                isReadyInTeam = true;
            }
            else
            {
                isReadyInTeam = false;
            }
        }
    }
    /// <summary>
    /// 角色在队伍中的位置
    /// </summary>
    private int _indexInTeam = 0;
    public int indexInTeam
    {
        get { return _indexInTeam; }
        // Keeps isLeaderInTeam in sync but does not recompute isReadyInTeam, so reassign
        // serverLineState after changing the index.
        set
        {
            _indexInTeam = value;
            isLeaderInTeam = (_indexInTeam == leaderIndex);
        }
    }

    public bool isReadyInTeam = false;//是否已经进入战斗状态。


    /// <summary>
    /// Resets to an empty slot. isReadyInTeam is set last because the serverLineState assignment
    /// above computed it with the previous leader flag.
    /// </summary>
    public void Clear()
    {
        roleID = 0;
        roleLv = 0;
        roleName = "";
        roleUnionName = "";
        rolePower = 0;
        headID = 0;
        headFrameID = 0;
        serverLineState = GveLineState.OffLine;
        indexInTeam = 0;
        isReadyInTeam = false;
    }
}

//副本场景数据
public class GveSceneData
{
    /// <summary>
    /// Checkpoint row for sceneID. It is null while sceneID is 0 or when no row exists, and the
    /// derived fields then stay at their reset values.
    /// </summary>
    public JSCGVECheckpointCfg cfg = null;

    private int _sceneID = 0;
    public Vector3 scenePos = Vector3.zero;

    public int continueEnterCD = 0;
    public int limitCurstomTime = 0;  //自定义时间

    public bool isHaveBeforeLimitScene = true;
    /// <summary>
    /// Prerequisite checkpoint IDs parsed from pre_checkpoint; only the sceneID setter fills this
    /// list.
    /// </summary>
    public List<int> beforLimitSceneIDList = new List<int>();//前置ID
    public bool isChapterEnd = false;
    public bool isFBEnd = false;

    public bool isNeedEnterBeforeScene = false;
    public JSCGVECheckpointCfg needEnterBeforeSceneCfg = null;

    private GveSceneState _sceneState = GveSceneState.DontChellenge_Scene;
    public GveSceneState sceneState
    {
        get { return _sceneState; }
        set { _sceneState = value; }
    }


    public bool isPassed = false;

    /// <summary>
    /// Changing the ID rebuilds the whole object: ClearAll wipes both config-derived and server
    /// data before the new row is loaded, so server state must be reapplied after assigning an ID.
    /// </summary>
    public int sceneID
    {
        get
        {
            return _sceneID;
        }
        set
        {
            ClearAll();
            _sceneID = value;
            if (_sceneID != 0)
                cfg = CfgMgr.Instance.GetGVECheckpointCfg(_sceneID);
            if (cfg != null)
            {
                limitCurstomTime = cfg.checkpoint_time;
                isChapterEnd = cfg.hot_checkpoint == 1;

                // A pre_checkpoint of "-1" is treated as having no prerequisites; any other value
                // is split and parsed below.
                isHaveBeforeLimitScene = cfg.pre_checkpoint != "-1";

                // A value of -1 disables the re-entry timer and is stored here as 0;
                // isCanContinueEnter handles -1 separately.
                continueEnterCD = cfg.win_join_again_time != -1 ? cfg.win_join_again_time : 0;

                // Both 0 and -1 in pre_point_join mean there is no required earlier scene.
                isNeedEnterBeforeScene = cfg.pre_point_join != 0 && cfg.pre_point_join != -1;
                if (isNeedEnterBeforeScene)
                {
                    needEnterBeforeSceneCfg = CfgMgr.Instance.GetGVECheckpointCfg(cfg.pre_point_join);
                }
                // The first three parts of scene_pos become integer x, y and z. int.Parse throws
                // on a non-integer part, and fewer than three parts throws an index error.
                string[] posArray = JSUtil.SplitStr_commn(cfg.scene_pos);
                scenePos = new Vector3(int.Parse(posArray[0].ToString()),
                                        int.Parse(posArray[1].ToString()),
                                         int.Parse(posArray[2].ToString()));

                if (isHaveBeforeLimitScene)
                {
                    string[] preidArray = JSUtil.SplitStr_commn(cfg.pre_checkpoint);
                    if (preidArray != null && preidArray.Length > 0)
                    {
                        for (int i = 0; i < preidArray.Length; i++)
                        {
                            // A non-numeric part throws here and leaves the list partly filled.
                            beforLimitSceneIDList.Add(int.Parse(preidArray[i]));
                        }
                    }
                    else
                    {
                        EDebug.LogError(EString.EFormat("GVE_checkopint表ID:{0}中pre_checkpoint字段解析失败：", cfg.id));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns false without config. With win_join_again_time of -1 there is no timer, so re-entry
    /// is blocked while the scene is in either win state; otherwise re-entry opens once leftCDTime
    /// reaches 0.
    /// </summary>
    public bool isCanContinueEnter {
        get {
            if (cfg != null)
            {
                if (cfg.win_join_again_time == -1)
                {
                    return !(sceneState == GveSceneState.WinNoCD_Scene || sceneState == GveSceneState.WinCDing);
                }
                else
                {
                    return leftCDTime() <= 0;
                }
            }
            return false;
        }
    }
	
	/// <summary>
	/// True when the scene has no prerequisites; otherwise every prerequisite in this scene's
	/// chapter must be isPassed. The list is read from the chapter's own entry for sceneID rather
	/// than from this instance. A missing scene or prerequisite entry logs an error and returns
	/// false, and an empty list returns true.
	/// </summary>
	public bool isBeforeLimitSceneOk
    {
        get
        {
            if (isHaveBeforeLimitScene)
            {
                if (cfg == null)
                {
                    EDebug.LogError(EString.EFormat("Gve:_sceneID:{0}无对应表格数据。", sceneID));
                    return false;
                }
                // Indexing ChapterDic throws if the chapter is absent.
                Dictionary<int, GveSceneData> sdic = ALDAREX.GameDataMgr.gveData.ChapterDic[cfg.chapter_id].SceneDic;
                if (sdic.ContainsKey(sceneID))
                {
                    List<int> beforeCfgList = sdic[sceneID].beforLimitSceneIDList;
                    if (beforeCfgList != null && beforeCfgList.Count > 0)
                    {
                        for (int i = 0; i < beforeCfgList.Count; i++)
                        {
                            if (sdic.ContainsKey(beforeCfgList[i]))
                            {
                                if (!sdic[beforeCfgList[i]].isPassed)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                EDebug.LogError(EString.EFormat("Gve:本章节内指定ID关卡的前置关卡不存在于章节数据内.sceneID：{0}，cfg.chapter_id：{1}", 
                                    sceneID,
                                    cfg.chapter_id));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    EDebug.LogError(EString.EFormat("Gve:本章节内指定ID关卡不存在于本章节数据内。sceneID：{0}，cfg.chapter_id：{1}",sceneID, cfg.chapter_id));
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Counts how many prerequisites in the same chapter are passed; prerequisites missing from the
    /// chapter are logged and not counted. It reads cfg.chapter_id, so sceneID must have loaded a
    /// config first.
    /// </summary>
    public int BeforeLimitSceneOkNum()
    {
        int count = 0;
        Dictionary<int, GveSceneData> sdic = ALDAREX.GameDataMgr.gveData.ChapterDic[cfg.chapter_id].SceneDic;
        if (sdic.ContainsKey(sceneID))
        {
            List<int> beforeCfgList = sdic[sceneID].beforLimitSceneIDList;
            if (beforeCfgList != null && beforeCfgList.Count > 0)
            {
                for (int i = 0; i < beforeCfgList.Count; i++)
                {
                    if (sdic.ContainsKey(beforeCfgList[i]))
                    {
                        if (sdic[beforeCfgList[i]].isPassed)
                        {
                            count += 1;
                        }
                    }
                    else
                    {
                        EDebug.LogError(EString.EFormat("GVE_checkpoint配置错误:关卡id:{0}的前置关卡数据：{1}不存在第{2}章节内！",
                            sceneID, beforeCfgList[i], cfg.chapter_id));
                    }
                }
            }
        }
        else
        {
            EDebug.LogError(EString.EFormat("本地读取错误:关卡id{0} 对应的 章节ID:{1}不匹配！ ", sceneID, cfg.chapter_id));
        }
        return count;
    }

    /// <summary>
    /// Satisfied only while the required earlier scene is in Chellenging_Scene; scenes without that
    /// requirement pass. The earlier scene is looked up by its own chapter and ID, so it may belong
    /// to another chapter.
    /// </summary>
    public bool isNeedEnterBeforeSceneOk
    {
        get
        {
            if (isNeedEnterBeforeScene)
            {
                if (cfg == null || needEnterBeforeSceneCfg == null)
                {
                    EDebug.LogError(EString.EFormat("Gve:_sceneID:{0}无对应表格数据。", sceneID));
                    return false;
                }
                GveSceneData sd = ALDAREX.GameDataMgr.gveData.ChapterDic[needEnterBeforeSceneCfg.chapter_id].SceneDic[needEnterBeforeSceneCfg.id];
                return (sd.sceneState == GveSceneState.Chellenging_Scene);
            }
            return true;
        }
    }

    private double _openSceneTime = 0d;
    public double openSceneTime
    {
        get
        {
            return _openSceneTime;
        }
        set
        {
            _openSceneTime = value;
        }
    }

    private double _closeSceneTime = 0d;
    public double closeSceneTime
    {
        get
        {
            return _closeSceneTime;
        }
        set
        {
            _closeSceneTime = value;
        }
    }

    /// <summary>
    /// Time left in the challenge is limitCurstomTime minus the time since openSceneTime, floored
    /// at 0. Example: limit 600, opened at 1000 and server time 1450 gives 150; at 1700 it gives 0.
    /// </summary>
    public double leftSceneTime()
    {
        double left = limitCurstomTime - (ZMG.TimeMgr.serverTime - openSceneTime);
        return (left < 0) ? (0) : left;
    }

    /// <summary>
    /// Re-entry cooldown left since closeSceneTime, floored at 0; a continueEnterCD of 0 yields 0
    /// whenever server time is at or past closeSceneTime.
    /// </summary>
    public double leftCDTime()
    {
        double left = continueEnterCD - (ZMG.TimeMgr.serverTime - closeSceneTime);
        return (left < 0) ? (0) : left;
    }

    public int chellengingCount = 0;
    public List<GveChellengerInfo> chellengingList = new List<GveChellengerInfo>();
    /// <summary>
    /// Null entries are skipped, but the count is still refreshed from the list, so
    /// chellengingCount matches the list length after this call.
    /// </summary>
    public void AddChellengingPlayer(GveChellengerInfo _chellengInfo)
    {
        if (_chellengInfo != null)
            chellengingList.Add(_chellengInfo);
        chellengingCount = chellengingList.Count;
    }

    public int winnerCount = 0;
    public List<GveChellengerInfo> winnerList = new List<GveChellengerInfo>();
    /// <summary>
    /// Same rule as AddChellengingPlayer: winnerCount is resynced with winnerList even when the
    /// argument is null.
    /// </summary>
    public void AddWinnerPlayer(GveChellengerInfo _winnerInfo)
    {
        if (_winnerInfo != null)
            winnerList.Add(_winnerInfo);
        winnerCount = winnerList.Count;
    }

    /// <summary>
    /// Restores defaults for every config-derived field and then the server data. Only the sceneID
    /// setter calls it, before the new row is read.
    /// </summary>
    void ClearAll()
    {
        _sceneID = 0;
        scenePos = Vector3.zero;
        cfg = null;
        beforLimitSceneIDList.Clear();
        isHaveBeforeLimitScene = true;
        isNeedEnterBeforeScene = false;
        needEnterBeforeSceneCfg = null;
        isChapterEnd = false;
        isFBEnd = false;
        isPassed = false;
        continueEnterCD = 0;
        limitCurstomTime = 0;
        ClearServerData();
    }

    /// <summary>
    /// 清楚所有服务器相关数据
    /// </summary>
    public void ClearServerData()
    {
        // Leaves sceneID and config-derived fields intact, so a scene can be refreshed from the
        // server without reloading its row.
        sceneState = GveSceneState.DontChellenge_Scene;
        winnerCount = 0;
        openSceneTime = 0d;
        closeSceneTime = 0d;
        chellengingCount = 0;
        winnerList.Clear();
        chellengingList.Clear();
    }
}

//挑战队伍信息
public class GveChellengerInfo
{
    public uint chellengeRoleID;
    public string chellengeRoleName;
    public uint power;
    public uint headID;
    public uint headFrameID;
}

//Buff信息
public class GveBuffInfo
{
    /// <summary>
    /// Buff row looked up by buffID; it is null when the ID has no row.
    /// </summary>
    public JSCBuffCfg buffcfg = null;
    public string buffSpriteName;

    private uint _buffID = 0;
    public uint buffCD = 0;
    /// <summary>
    /// Must hold the current time before startTime is assigned, because the startTime setter
    /// converts against it.
    /// </summary>
    public uint currentTime = 0;

	private uint _startTime = 0;
    public uint startTime
    {
        get { return _startTime; }
        // Stores the raw start and derives relativeStartTime through GveData.relativeTime using
        // currentTime; the timing members below read only relativeStartTime.
        set {
			_startTime = value;
			relativeStartTime = (uint)GveData.relativeTime(currentTime,_startTime);
        }
    }
    public uint effectCustomID;

    public uint relativeStartTime = 0;//相对时间

    public bool isNew = false;
    /// <summary>
    /// A start time of 0 makes the buff inactive whatever the clock says.
    /// </summary>
    public bool isActive
    {
        get {return startTime != 0 && !isTimeOut; }
    }
    public bool isTimeOut
    {
        get { return ZMG.TimeMgr.serverTime - relativeStartTime >= buffCD; }
    }

    /// <summary>
    /// Example: buffCD 300, relative start 1000 and server time 1120 give 180 left.
    /// </summary>
    public double leftBuffTime {
        get {
            double left = buffCD - (ZMG.TimeMgr.serverTime - relativeStartTime);
            return (left < 0) ? (0) : left;
        }
    }

    public uint buffID {
        get { return _buffID; }
        // Loads the buff row, then scans checkpoint rows in dictionary enumeration order and takes
        // buff_name from the first row whose win_buff equals this ID. With no match, or an ID of
        // 0, the previous buffSpriteName is kept.
        set {
            _buffID = value;
            buffcfg = CfgMgr.Instance.GetBuffCfg((int)_buffID);
            if (_buffID != 0)
            {
                var buffdic = CfgMgr.Instance.GetGVECheckpointCfgDic().GetEnumerator();
                while (buffdic.MoveNext())
                {
                    if (buffdic.Current.Value.win_buff == (int)_buffID)
                    {
                        buffSpriteName = buffdic.Current.Value.buff_name;
                        break;
                    }
                }
                buffdic.Dispose();
            }
        }
    }
}

//帮派业务数据
public class GveCreatFBInfo
{
    public string limitReqPowerDes = "";  //设置请求参战为止
    /// <summary>
    /// Chapter chosen through ChapterID. ChangeLimitPower and SetLimitPower read it, so ChapterID
    /// must be set to a nonzero value before either is called; Clear does not reset it.
    /// </summary>
    private GveChapterData _chapterData;
    private int _chapterID = 0;

    public int selectFBtype = 0;
    public int selectDiftype = 0;
    public int limitReqPower = 0;

    public int ChapterID
    {
        get
        {
            return _chapterID;
        }
        // A nonzero ID loads the chapter, throwing if ChapterDic lacks it. It then copies the
        // chapter's dungeon and difficulty types and preselects the power limit that matches
        // suggest_power. An ID of 0 only stores the ID.
        set
        {

            _chapterID = value;
            if (_chapterID != 0)
            {
                _chapterData = ALDAREX.GameDataMgr.gveData.ChapterDic[_chapterID];
                selectFBtype = _chapterData.cfg.fuben_type;
                selectDiftype = _chapterData.cfg.difficult_type;
                // IndexOf gives -1 when suggest_power is not among the options, and
                // ChangeLimitPower then keeps the previous limit.
                int index = _chapterData.reqLimitPower.IndexOf(_chapterData.cfg.suggest_power);
				ChangeLimitPower(index);
            }
        }
    }

    /// <summary>
    /// reqLimitPower and reqLimitPowerDes are read as parallel lists, and the bound check uses the
    /// description list, so both must have the same length. An out-of-range index changes nothing.
    /// </summary>
    public void ChangeLimitPower(int index)
    {
		if(index >= 0 && index < _chapterData.reqLimitPowerDes.Count)
		{
			limitReqPowerDes = _chapterData.reqLimitPowerDes[index];
			limitReqPower = _chapterData.reqLimitPower[index];
		}
    }
	
	/// <summary>
	/// Selects the option whose value equals power exactly; an unlisted value changes nothing.
	/// Example: with options 5000 and 8000, a power of 8000 picks index 1 and its description.
	/// </summary>
	public void SetLimitPower(int power)
    {
        int index = _chapterData.reqLimitPower.IndexOf(power);
		if(index >= 0 && index < _chapterData.reqLimitPowerDes.Count)
		{
			limitReqPowerDes = _chapterData.reqLimitPowerDes[index];
			limitReqPower = _chapterData.reqLimitPower[index];
		}
    }
	
	

    public void Clear()
    {
        _chapterID = 0;
        selectFBtype = 0;
        selectDiftype = 0;
        limitReqPower = 0;
        limitReqPowerDes = "";
    }
}

//帮派业务数据
public class GveWeekInfo
{
    public int fbType = 0;
    public int fbEnterCount_Today = 0;
    public bool getReward_Today = false;
    public int fbLeftRewardCount_Week = 0;
    public int fbLeftHelpCount_Week = 0;
    /// <summary>
    /// Highest cleared difficulty, set through customsMaxDifficult, whose setter recomputes the
    /// chapter fields below.
    /// </summary>
    private int _customsMaxDifficult;

    public int customsMaxChapterID;

    public int maxEnterCount_Today;
    public JSCGVEChapterCfg customsMaxChapterCfg = null;
    public JSCGVEChapterCfg nextCustomsMaxChapterCfg = null;
    public int MaxRewardCount;
    public int MaxHelpCount;

    public bool isHaveLeftHelpCount()
    {
        return fbLeftHelpCount_Week > 0;
    }

    public bool isHaveRewardCount()
    {
        return fbLeftRewardCount_Week > 0;
    }

    public bool isMaxEnterToday()
    {
        return getReward_Today;
    }

    public int customsMaxDifficult
    {
        get
        {
            return _customsMaxDifficult;
        }
        set
        {
            // Resets the derived chapter fields, then looks up the end-chapter list for fbType, so
            // fbType must be assigned first.
            _customsMaxDifficult = value;
            customsMaxChapterID = 0;
            customsMaxChapterCfg = null;
            nextCustomsMaxChapterCfg = null;
            GveData gd = ALDAREX.GameDataMgr.gveData;
            if (gd.TypeDic.ContainsKey(fbType) && gd.endChapterAtType.ContainsKey(fbType))
            {
                List<GveChapterData> chapterList = gd.TypeDic[fbType][gd.endChapterAtType[fbType]];
                // The next difficulty is one higher unless the current difficulty already reaches
                // the list size. Example: with three chapters, difficulty 1 gives 2, and
                // difficulty 3 stays 3.
                int indif = ((_customsMaxDifficult < chapterList.Count) ? (_customsMaxDifficult + 1) : _customsMaxDifficult);
                nextCustomsMaxChapterCfg = chapterList.Find((GveChapterData a) => { return a.cfg.difficult_type == indif; }).cfg;
                // A difficulty of 0 with no matching chapter leaves the fields empty without
                // logging; any other miss is logged.
                GveChapterData chapd = chapterList.Find((GveChapterData a) => { return a.cfg.difficult_type == _customsMaxDifficult; });
                if (chapd != null)
                {
                    customsMaxChapterID = chapd.cfg.id;
                    customsMaxChapterCfg = chapd.cfg;
                }
                else
                {
                    if (_customsMaxDifficult != 0)
                        EDebug.LogError(EString.EFormat("GVE：TypeDic找不到副本类型为:{0},难度为{1}的{2}数据配置",fbType,customsMaxDifficult,gd.endChapterAtType[fbType]));
                }
            }
            else
            {
                EDebug.LogError(EString.EFormat("GVE：TypeDic或endChapterAtType找不到副本类型为:{0}的数据配置", fbType));
            }
        }
    }
}

//请求参战信息
public class GveReqJoinInfo
{
    public uint vipLv;
    public uint roleLv;
    public uint roleID;
    public string roleName;
    public uint headID;
    public uint headFrameID;
    public uint power;
    private int _cdTime;
    /// <summary>
    /// 持续时间
    /// </summary>
    public int cdTime
    {
        get
        {
            return _cdTime;
        }
        set
        {
            // Setting the duration also restarts the timer by stamping creatTime with the current
            // server time.
            _cdTime = value;
            creatTime = ZMG.TimeMgr.serverTime;
        }
    }

    private double creatTime;

    public bool isTimeOut
    {
        // Expired once cdTime has passed since the last cdTime assignment. Example: a cdTime of 30
        // set at 500 times out from 530.
        get { return ((ZMG.TimeMgr.serverTime - creatTime) >= cdTime); }
    }
}

//新的获得战利品界面
public class GveRewardBox
{
    public uint boxID;
    public List<PropUnit> propList = new List<PropUnit>();
    public bool isAlreadyGet;
    public void ClearBox()
    {
        // Empties the box for reuse; boxID is kept.
        propList.Clear();
        isAlreadyGet = false;
    }
}

//申请组队信息
public class GveAskTeamInfo
{
    public int sortIndex;
    public string leaderName;
    public string teamUid;

    private int _needPower;//需要战力
    public int fbType;//副本类型
    public int difType;//难度
    private int _willChapterID;//目标章节ID

    public class reqTeamPlayer
    {
        public int teamIndex;
        public uint headID;
        public uint headFrameID;
    }

    public reqTeamPlayer leaderData;

    /// <summary>
    /// Server time of the last request; isCanReq compares it with AskTeam_LimitTime.
    /// </summary>
    public double lastReqTime;
    public GveReqState isReqState;
	
	public List<reqTeamPlayer> playerList = new List<reqTeamPlayer>();
	
    public int willChapterID
    {
        get { return _willChapterID; }
        set
        {
            // Refreshes ChapterName and the unlock flag from ChapterDic. A missing or zero ID logs
            // an error, leaves ChapterName empty and keeps isUnLockChapter as it was. Set this
            // before needPower.
            _willChapterID = value;
            ChapterName = "";
            if (value != 0)
            {
                if (ALDAREX.GameDataMgr.gveData.ChapterDic.ContainsKey(value))
                {
                    GveChapterData chap = ALDAREX.GameDataMgr.gveData.ChapterDic[value];
                    ChapterName = chap.cfg.chapter_name;
                    isUnLockChapter = chap.isCanJoinChapter();
                }
                else
                {
                    EDebug.LogError(EString.EFormat("GveWillReqTeamInfo.willChapterID:{0}不存在于ChapterIDDic中", value));
                }
            }
            else
            {
                EDebug.LogError(EString.EFormat("GveWillReqTeamInfo.willChapterID:{0}为空", value));
            }
        }
    }
    public string ChapterName = "";

    public string needPowerDes;
    public int needPower
    {
        get { return _needPower; }
        set
        {
            // Looks up the willChapterID chapter and takes the description at this value's index
            // in reqLimitPower, then compares the value with the player's power.
            // moreThanNeedPowerNum is updated only when the power suffices. Example: power 12000
            // and need 10000 give true and 2000.
            _needPower = value;
            GveChapterData gc = ALDAREX.GameDataMgr.gveData.ChapterDic[willChapterID];
            needPowerDes = gc.reqLimitPowerDes[gc.reqLimitPower.IndexOf(value)];
            isEnoughNeedPower = (ALDAREX.GameDataMgr.playerData.Power >= _needPower);
			if(isEnoughNeedPower)
			{
				moreThanNeedPowerNum = (int)(ALDAREX.GameDataMgr.playerData.Power - _needPower);
			}
        }
    }


    public bool isUnLockChapter;//章节是否解锁
    public bool isEnoughNeedPower;//Power>需求战力

    public int moreThanNeedPowerNum;//示例:当前战力-滑动条战力限制值 = 滑动条实际值。

    public void SetPlayerList(Response16411.List.PlayerList[] list)
    {
        // Rebuilds playerList from the server rows, takes the member at position 1 as leaderData
        // and sorts by team position, ascending. A null array leaves the list empty and logs an
        // error; if no row has position 1, leaderData keeps its previous value.
        playerList.Clear();
        if (list != null)
        {
			for(int i=0;i<list.Length;i++)
			{
				reqTeamPlayer p = new reqTeamPlayer();
				p.teamIndex = (int)list[i].position;
				p.headID = list[i].head;
				p.headFrameID = list[i].headFrame;
				playerList.Add(p);
				if(p.teamIndex == 1)
				{
					leaderData = p;
				}
			}
			playerList.Sort((reqTeamPlayer a, reqTeamPlayer b)=>{return a.teamIndex - b.teamIndex;});
        }
        else
        {
            EDebug.LogError(EString.EFormat("Gve:teamUid:{0}的队伍，玩家信息为空", teamUid));
        }
    }

    public bool isCanReq()
    {
        // Side effect: once AskTeam_LimitTime has passed since lastReqTime, the request state is
        // reset to DontReq. A request is allowed only in DontReq, with enough power and an
        // unlocked chapter.
        if ((ZMG.TimeMgr.serverTime - lastReqTime) >= ALDAREX.GameDataMgr.gveData.AskTeam_LimitTime)
        {
            isReqState = GveReqState.DontReq;
        }
        return (isReqState == GveReqState.DontReq && isEnoughNeedPower && isUnLockChapter);
    }
}

//邀请信息
public class GveInvationInfo
{
    public uint invationLeaderID;
    public string invationLeaderName;
    public string invationTeamID;

    /// <summary>
    /// Dungeon type used to pick a default chapter when chapterID is set to 0; assign it first.
    /// </summary>
    public int type;
    private int _chapterID;
    public string chapterDifDes;
    public string chapterName;
    public int chapterID
    {
        get
        {
            return _chapterID;
        }
        set
        {
            // A nonzero ID fills the name and difficulty text from ChapterDic and logs if the ID
            // is absent. Zero falls back to the first start chapter of type by assigning chapterID
            // again; that nested call has a nonzero ID, so it does not recurse further. With no
            // usable start chapter, chapterID stays 0 and the texts keep their old values.
            _chapterID = value;
            Dictionary<int, GveChapterData> dic;
            if (_chapterID != 0)
            {
                dic = ALDAREX.GameDataMgr.gveData.ChapterDic;
                if (dic.ContainsKey(_chapterID))
                {
                    chapterName = dic[_chapterID].cfg.chapter_name;
                    chapterDifDes = ALDAREX.GameDataMgr.gveData.GetTogName(dic[_chapterID].cfg.difficult_type, dic[_chapterID].cfg.fuben_type);
                }
                else
                {
                    EDebug.LogError(EString.EFormat("Gve:ChapterIDDic 不包含键值:{0}", _chapterID));
                }
            }
            else
            {
                List<GveChapterData> list = ALDAREX.GameDataMgr.gveData.GetStartChapterListByType(type);
                if (list != null && list.Count > 0 && list[0].ChapterID != 0)
                {
                    chapterID = list[0].ChapterID;
                }
            }

        }
    }
}

//解析队伍数据
public class GveAnalysisTeam
{
    public string TeamUid;
    public string LeaderName;
    public int ChapterID;
    public string ChapterName;
    public int FbType;
    public int DifType;
    public string DifTypeDes;
    public int LimitReqPower;
    public string LimitReqPowerDes;
}
/// <summary>
/// 跨服_boss 数据打击列表数据结构
/// </summary>
public class BossAttackInfo
{
    public uint roleID;
    public string roleName;
    public uint rank;
    /// <summary>
    /// 攻击伤害
    /// </summary>
    public long arrRatio;
}
//跨服上下榜BOSS数据结构
public class CrossServiceBossInfo
{
    /// <summary>
    /// Row ID in the Beauty10 checktype table; the Assin overloads derive levelID, modelID and the
    /// other config values from it.
    /// </summary>
    public int cfgID;
    public int levelID;
    public int modelID;
    public int bossID;
    public uint postionID;
    public uint starTime;
    public uint endTime;
    public uint curTime;
    public uint clientEndTime;
    public uint state;
    public long bossTotalHp;

    public ShiliBossUnitCsObj ToCsObj()
    {
        // Builds a display object from this boss and the shared harem boss HP. Current HP comes
        // from haremData.bossBloodNum capped at 2100000000, and maxHp is set to the same cap, so
        // hp never exceeds maxHp.
        ShiliBossUnitCsObj csObj = new ShiliBossUnitCsObj();
        float bossBloodNumTemp = (ALDAREX.GameDataMgr.haremData.bossBloodNum > 2100000000) ? 2100000000 : ALDAREX.GameDataMgr.haremData.bossBloodNum;

        csObj.bossId = (modelID).ToString();
        csObj.hp = (uint)bossBloodNumTemp;
        csObj.monsterID = (uint)bossID;
        csObj.maxHp = 2100000000;

        return csObj;
    }

    /// <summary>
    /// 获取拉锁的位置
    /// </summary>
    public Vector3 BossPos
    {
        get {
            // x and y come from the position table row for postionID; z is fixed at -1000.
            return new Vector3(CfgMgr.Instance.GetBeauty7BosspositionCfg((int)postionID).x_ps, 
                CfgMgr.Instance.GetBeauty7BosspositionCfg((int)postionID).y_ps, 
                -1000f);
             }
    }

    public void Assin(Response16823.BossList data)
    {
        // Copies the server fields, then reads the checktype row for the new cfgID. Total HP is
        // stored there as a string and converted with StringToLong.
        cfgID = (int)data.bossID;
        starTime = data.starTime;
        endTime = data.endTime;
        postionID = data.positionID;
        curTime = data.curTime;
        state = data.state;
        clientEndTime = data.clientEndTime;
        levelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).checkpointid;
        modelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).model_id;
        bossID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).boss;

        string totalHp = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).TotalHp;
        bossTotalHp = ALDAREX.GameDataMgr.haremData.StringToLong(totalHp);
    }

    public void Assin(Push16824.BossList data)
    {
        // Same mapping as the response overload above, applied to the push message.
        cfgID = (int)data.bossID;
        starTime = data.starTime;
        endTime = data.endTime;
        postionID = data.positionID;
        curTime = data.curTime;
        state = data.state;
        clientEndTime = data.clientEndTime;
        levelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).checkpointid;
        modelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).model_id;
        bossID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).boss;

        string totalHp = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).TotalHp;
        bossTotalHp = ALDAREX.GameDataMgr.haremData.StringToLong(totalHp);
    }

    public void Assin(CrossServiceBossInfo data)
    {
        // Copies from another instance and rereads levelID and modelID from config, but leaves
        // clientEndTime, bossID and bossTotalHp unchanged.
        cfgID = data.cfgID;
        starTime = data.starTime;
        endTime = data.endTime;
        postionID = data.postionID;
        curTime = data.curTime;
        state = data.state;
        levelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).checkpointid;
        modelID = CfgMgr.Instance.GetBeauty10ChecktypeCfg(cfgID).model_id;
    }
}
