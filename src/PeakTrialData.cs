/*
 * Keeps the client state for the peak-trial mode: chapters grouped from checkpoint config, four
 * hero teams, and per-team clear status from the server. InitData must run before any layer
 * lookup, since GetLayerAllIDData returns null on empty tables and its callers index the result.
 * Teams are four dictionaries keyed by hero id and indexed by team number minus one. QuickEmbattle
 * fills unfinished teams with the strongest unplaced heroes, then asks the server to save. Once
 * ZUpdate is registered with AllUpdate, it fetches missing hero details one per second.
 */
using System.Collections.Generic;
using ZMG;
using UI;
using UnityEngine;
/// <summary>
/// Placement of one hero: team is 1-based, while PTHeroPosDic stores it at index team minus one.
/// </summary>
public class PeakTrialHeroReadyInfo
{
	public HeroUnit heroUnit;
	public int heroID;
	public int team; //队伍id
	public int loc; //上阵位置 1,2,3,4 
	public bool IsFightState;
}
public class PeakTrialInfo
{
	public uint curLayerID;
	public uint curLayerNum;
	public uint curcustomID;
	public int curNeedTeam;
	public uint curcustomState;
	public uint todayMaxTimes; //今日最大通关次数
	public uint todayChallengeTimes;
	public uint maxLayer;
}

/// <summary>
/// One chapter built by InitData: index and tileName are the chapter_id, and checkList gathers
/// every checkpoint of that chapter. name and chapterCfg come from the chapter's row with
/// hot_checkpoint 1.
/// </summary>
public class PTMainViewUnit
{
	public string name;
	public int tileName;
	public JSCDFSLCheckpointCfg chapterCfg;
	public int state;
	public int index;
	public List<JSCDFSLCheckpointCfg> checkList;
}

public class PeakTrialData : IZUpdate
{
	public PeakTrialInfo peakTrialInfo = new PeakTrialInfo();
    /// <summary>
    /// Indexed 0 to 3 by team minus one; state 1 marks that team's checkpoint as cleared for
    /// IsFinishCheck, IsBattlePeakTrial and MaxBattleLayer.
    /// </summary>
    public Dictionary<int ,Response16471.CustomList> customInfo = new Dictionary<int, Response16471.CustomList>();

    public Dictionary<int, PeakTrialHeroReadyInfo>[] PTHeroPosDic; //上阵武将
    public bool isClearData = true;
    public int CurSelTeam = 1;
    public bool isIconDraging = false;
    public PeakTrialReadyItem curHeroItem;
    public int beforeHeroItemIndex = 0;
    public bool isUpdateHeroData = false;
    public float updateHeroDataTime;
    public List<PeakTrialHeroReadyInfo> CurSelTeamList;                               //当前选中的界面        
    public bool isPTFighting = false;                                                 //是否弹框，挑战的副本通关了
    public bool isHaveAward;

    public PlayerData.FightingPos[] FightBefore;

	public List<PTMainViewUnit> PTMainViewUnitList;
	public Dictionary<int, PTMainViewUnit> PTMainViewUnitDic;

	public bool IsReq16471 = false;

	public PeakTrialData()
	{
		InitHeroPosData ();
		PTMainViewUnitList = new List<PTMainViewUnit> ();
		PTMainViewUnitDic = new Dictionary<int, PTMainViewUnit> ();
	}

	/// <summary>
	/// Groups checkpoints by chapter_id. Example: rows 101 and 102 in chapter 1 (102 with
	/// hot_checkpoint 1) and row 201 in chapter 2 give unit 1 with checkList [101, 102] named from
	/// 102, and unit 2 with [201]. List order follows dictionary enumeration until
	/// GetLayerAllIDData sorts it.
	/// </summary>
	public void InitData()
	{
		var enumerator = CfgMgr.Instance.GetDFSLCheckpointCfgDic().GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (!PTMainViewUnitDic.ContainsKey(enumerator.Current.Value.chapter_id))
			{
				PTMainViewUnit _unit = new PTMainViewUnit();
				_unit.index = enumerator.Current.Value.chapter_id;
				if(enumerator.Current.Value.hot_checkpoint == 1)
				{
					_unit.chapterCfg = enumerator.Current.Value;
					_unit.name = _unit.chapterCfg.name;
				}
				_unit.tileName = _unit.index;
				_unit.checkList = new List<JSCDFSLCheckpointCfg> ();
				_unit.checkList.Add (enumerator.Current.Value);
				_unit.state = 0;
				PTMainViewUnitList.Add (_unit);
				PTMainViewUnitDic.Add (enumerator.Current.Value.chapter_id, _unit);
			}
			else
			{
				if(enumerator.Current.Value.hot_checkpoint == 1)
				{
					PTMainViewUnitDic[enumerator.Current.Value.chapter_id].chapterCfg = enumerator.Current.Value;
					PTMainViewUnitDic[enumerator.Current.Value.chapter_id].name = enumerator.Current.Value.name;
				}
				PTMainViewUnitDic[enumerator.Current.Value.chapter_id].checkList.Add(enumerator.Current.Value);
			}
		}
		enumerator.Dispose();
		isClearData = false;
	}

    private void InitHeroPosData()
    {
        // Exactly four teams; the methods index this array with team minus one.
        PTHeroPosDic = new Dictionary<int, PeakTrialHeroReadyInfo>[4];
        PTHeroPosDic[0] = new Dictionary<int, PeakTrialHeroReadyInfo>();
        PTHeroPosDic[1] = new Dictionary<int, PeakTrialHeroReadyInfo>();
        PTHeroPosDic[2] = new Dictionary<int, PeakTrialHeroReadyInfo>();
        PTHeroPosDic[3] = new Dictionary<int, PeakTrialHeroReadyInfo>();
    }

    public List<PeakTrialHeroReadyInfo> GetTeamList(int id)
    {
        // Takes a 0-based index and returns a fresh copy of that team's heroes, or null for an
        // index of 4 or more.
        if (PTHeroPosDic.Length > id)
        {
           return new List<PeakTrialHeroReadyInfo>(PTHeroPosDic[id].Values);
        }
        return null;
    }

    public List<HeroUnit> GetAllHeroList()
    {
        List<HeroUnit> list = new List<HeroUnit>();
        for (int j = 0; j < PTHeroPosDic.Length; j++)
        {
            List<PeakTrialHeroReadyInfo> teamList = new List<PeakTrialHeroReadyInfo>(PTHeroPosDic[j].Values);
            for (int i = 0; i < teamList.Count; i++)
            {
                list.Add(teamList[i].heroUnit);
            }
        }
        return list;
    }

    /// <summary>
    /// Swaps two slots. Example: hero 7 at team 1 slot 2 is dragged onto team 2 slot 3, which holds
    /// hero 9; hero 9 moves to team 1 slot 2 and hero 7 to team 2 slot 3. A hero id of 0 marks an
    /// empty slot, so dragging onto one only moves hero 7.
    /// </summary>
    public void ChangeLocation(ChangeHeroLocation curHero, ChangeHeroLocation targetHero)
    {
        //目标处是否被占用
        int beforeTeam = curHero.heroTeam;       //拖动之前格子所在的Team
        int beforeLocation = curHero.heroLocation; //拖动之前格子所在的位置
        int beforeHeroId = curHero.heroID;    //拖动之前格子所占用的武将ID

        int exchangeTeam = targetHero.heroTeam;    //比较的格子所占的Team
        int exchangeLocation = targetHero.heroLocation;   //比较的格子的位置
        int exchangeHerold = targetHero.heroID;  //比较的格子所占用的HeroId

        //目标处是否被占
        if (exchangeHerold > 0)
        {
            ResetHeroLoaction(beforeTeam, beforeLocation, exchangeHerold);
        }

        //拖动处是否被占用
        if (beforeHeroId > 0)
        {
            ResetHeroLoaction(exchangeTeam, exchangeLocation, beforeHeroId);
        }
    }

    /// <summary>
    /// Removes the hero from every team, keeps the same info object, and re-adds it under the given
    /// 1-based team with the new slot. A hero found in no team is not re-added.
    /// </summary>
    public void ResetHeroLoaction(int team, int location, int heroId)
    {
        PeakTrialHeroReadyInfo heroInfo = null;
        for (int j = 0; j < PTHeroPosDic.Length; j++)
        {
            if (PTHeroPosDic[j].ContainsKey(heroId))
            {
                heroInfo = PTHeroPosDic[j][heroId];
                PTHeroPosDic[j].Remove(heroId);
            }
        }
        if (heroInfo != null)
        {
            heroInfo.loc = location;
            heroInfo.team = team;
            PTHeroPosDic[team - 1].Add(heroId, heroInfo);
        }
    }

    public void AddUpdateHeroData()
    {
        // Registration alone does not start polling; ZUpdate acts only while isUpdateHeroData is
        // true.
        AllUpdate.AddUpdate(this);
    }

    public void RemoveUpdateHeroData()
    {
        isUpdateHeroData = false;
        AllUpdate.RemoveUpdate(this);
    }

    //是否可以继续上阵
    public bool IsAddHero()
    {
		List<JSCDFSLCheckpointCfg> Allcheckpoint = GetLayerAllIDData((int)peakTrialInfo.curLayerNum);
		if(CurSelTeamList.Count >= Allcheckpoint[CurSelTeam - 1].monster_num){
            return false;
		}
        return true;
    }

    //返回是否已经完成对应队伍的挑战
    public bool IsFinishCheck(int team)
    {
		if (customInfo [team - 1].state == 1) {
			return true;
		}
        return false;
    }

    //检查对应队伍是否完成等
    public bool IsFinishCheckIndex(int index)
    {
        bool isFinished = false;
        if (index < 4)
        {
            isFinished = IsFinishCheck(1);
        }
        else if (index >= 4 && index < 8)
        {
            isFinished = IsFinishCheck(2);
        }
        else if (index >= 8 && index < 12)
        {
            isFinished = IsFinishCheck(3);
        }
        else if (index >= 12 && index < 16)
        {
            isFinished = IsFinishCheck(4);
        }
        return isFinished;
    }

    /// <summary>
    /// 一键4队上阵
    /// </summary>
    public void QuickEmbattle()
    {
		QuickEmbattleFour();
		for (int i = 1; i <= 4; i++) {
			if (!IsFinishCheck(i)) {
				// Computed once per team before filling, so the loop adds exactly this many heroes
				// unless it runs out.
				int count = GetAddHeroTimes(i);
				for (int j = 0; j < count; j++) {
					int maxId = GetMaxPowerHero();
					if(maxId == 0){
						CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FACE_UPDATE"));
						return;
					}
					AddHero ((uint)maxId, i);
				}
			}
        }
        MsgPeakTrial.Instance.ReqSaveTeme();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FACE_UPDATE"));
    }

	/// <summary>
	/// Free slots left for a 1-based team: its checkpoint's monster_num minus its current heroes,
	/// e.g. 4 minus 1 gives 3, never below 0.
	/// </summary>
	public int GetAddHeroTimes(int team)
	{
		int addHeroTimes = 0;
		List<JSCDFSLCheckpointCfg> Allcheckpoint = GetLayerAllIDData((int)peakTrialInfo.curLayerNum);
		if (GetTeamList (team - 1).Count < Allcheckpoint [team - 1].monster_num) {
			addHeroTimes = Allcheckpoint [team - 1].monster_num - GetTeamList (team - 1).Count;
		}
		return addHeroTimes;
	}

    public void QuickEmbattleFour()
    {
        for (int i = 1; i <= 4; i++)
        {
            if (!IsFinishCheck(i))
            {
				if (GetAddHeroTimes (i) > 0) {
                    int maxId = GetMaxPowerHero();
                    if (maxId == 0)
                    {
                        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_FACE_UPDATE"));
                        return;
                    }
                    AddHero((uint)maxId, i);
                }
            }
        }
    }

	/// <summary>
	/// Sorts ascending by power and keeps overwriting curId, so it ends on the strongest hero not
	/// in any team, or 0 when every hero is placed. Among equal powers the pick follows List.Sort's
	/// unstable order.
	/// </summary>
	private int GetMaxPowerHero()
	{
		List<HeroUnit> heroUnitLis = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.ALL);
		heroUnitLis.Sort((HeroUnit data1, HeroUnit data2) =>
		{
			return data1.power <= data2.power ? (data1.power >= data2.power ? 0 : -1) : 1;
		});
		int curId = 0;
		for (int i = 0; i < heroUnitLis.Count; i++)
		{
			if(!isBattle((int)heroUnitLis[i].id)){
				curId = (int)heroUnitLis[i].id;
			}
		}
		return curId;
	}

    private bool isBattle(int id)
    {
        for (int j = 0; j < PTHeroPosDic.Length; j++)
        {
            if (PTHeroPosDic[j].ContainsKey(id))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Places the hero in the lowest free slot of the 1-based team; Dictionary.Add throws if that
    /// hero id is already in the same team.
    /// </summary>
    public void AddHero(uint id,int team)
    {
        PeakTrialHeroReadyInfo _perk = new PeakTrialHeroReadyInfo();
        _perk.heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
        _perk.heroID = (int)_perk.heroUnit.id;
        _perk.loc = NeedLoc(team);
        _perk.team = team;
        _perk.IsFightState = false;
        PTHeroPosDic[_perk.team - 1].Add(_perk.heroID, _perk);
    }

    /// <summary>
    /// Starts from slots 1–4 and drops the occupied ones; e.g. with slots 1 and 3 taken, [2, 4]
    /// remains and 2 is returned. With all four taken the list is empty and indexing it throws.
    /// </summary>
    private int NeedLoc(int team)
    {
        List<int> locationList = new List<int>();
        locationList.Add(1);
        locationList.Add(2);
        locationList.Add(3);
        locationList.Add(4);

        for (int i = 0; i < GetTeamList(team-1).Count; i++)
        {
            locationList.Remove(GetTeamList(team - 1)[i].loc);
        }
        locationList.Sort((int a, int b) =>
        {
            return JSUtil.CompareTo(a, b);
        });
        return locationList[0];
    }

    /// <summary>
    /// 对应的Id已经通关不能做移除 
    /// </summary>
    public void RemoveHero(uint id)
    {
        // Heroes of an already cleared team stay locked, and a float text is shown instead.
        if (IsFinishCheck(CurSelTeam))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.JUST_FLOATTEXT, 0, new object[] { JSUtil.FormatUIString(600112) });
            return;
        }
        for (int i = 0; i < CurSelTeamList.Count; i++)
        {
            // Only heroes in the selected team's list are removed, but the removal searches all
            // four team dictionaries.
            if (CurSelTeamList[i].heroUnit.id == id)
            {
                for (int j = 0; j < PTHeroPosDic.Length; j++)  //是当前队伍不在同一个队伍
                {
                    if (PTHeroPosDic[j].ContainsKey((int)id))
                    {
                        PTHeroPosDic[j].Remove((int)id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sorts the cached checkList in place by id ascending on every call and returns that shared
    /// list. Position team minus one therefore gives each team's checkpoint, lowest id to team 1.
    /// An unknown layer or an unbuilt table returns null.
    /// </summary>
    public List<JSCDFSLCheckpointCfg> GetLayerAllIDData(int id)
    {
        if (PTMainViewUnitDic == null)
        {
            return null;
        }
        if (!PTMainViewUnitDic.ContainsKey(id))
        {
            return null;
        }
        PTMainViewUnitDic[id].checkList.Sort((JSCDFSLCheckpointCfg data1, JSCDFSLCheckpointCfg data2) =>
        {
            return data1.id <= data2.id ? (data1.id >= data2.id ? 0 : -1) : 1;
        });
        return PTMainViewUnitDic[id].checkList;
    }

    //对应层的数据,应该打大的一关
    public int GetLayerCurID(int id)
    {
        List<JSCDFSLCheckpointCfg> checkList = GetLayerAllIDData(id);
        if (checkList == null)
        {
            return 0;
        }
        // The highest checkpoint id of the layer, since the list was just sorted ascending; 0 for
        // an unknown layer.
        return checkList[checkList.Count - 1].id;
    }

  

    //得到怪物星级
    public int GetMonsterStar(int id)
    {
        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(id);
        return monsterCfg.star_level;
    }

    //得到怪物品质
    public int GetMonsterQuatily(int id)
    {
        JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(id);
        return monsterCfg.quatily;
    }

    //根据对应的id获取战斗力
    public int GetIDForPower(int id)
    {
        JSCCheckpointCfg checkCfg = CfgMgr.Instance.GetCheckpointCfg(id);
        return checkCfg.power;
    }


    //通过层的checkpointId查询对应的战斗力之和
    public int GetLayerForPower(int id)
    {
        int layerPower = 0;
        List<JSCDFSLCheckpointCfg> checkList = ALDAREX.GameDataMgr.peakTrialData.GetLayerAllIDData(id);
        // Adds the first four checkpoints of the sorted layer, one per team, so the layer needs at
        // least four.
        for (int i = 0; i < 4; i++)
        {
            layerPower += GetIDForPower(checkList[i].id);
        }
        return layerPower;
    }

    //通过对应的队伍获取当前的战斗力
    public int GetTeamPower(int team)
    {
        int team1Power = 0;
        List<PeakTrialHeroReadyInfo> teamList = GetTeamList(team - 1);
        for (int i = 0; i < teamList.Count; i++)
        {
            team1Power += (int)teamList[i].heroUnit.power;
        }
        return team1Power;
    }

    public PlayerData.FightingPos[] GetFightingTeam()
    {
        return GetFightingTeam(peakTrialInfo.curNeedTeam);
    }

    //返回战斗信息
    public PlayerData.FightingPos[] GetFightingTeam(int id)
    {
        List<PeakTrialHeroReadyInfo> teamList = GetTeamList(id - 1);
        List<PlayerData.FightingPos> fightList = new List<PlayerData.FightingPos>();
        for (int i = 0; i < teamList.Count; i++)
        {
            PlayerData.FightingPos _fight = new PlayerData.FightingPos();
            _fight.location = (uint)teamList[i].loc;
            _fight.heroID = (int)teamList[i].heroUnit.id;
            fightList.Add(_fight);
        }

        fightList.Sort((PlayerData.FightingPos f1, PlayerData.FightingPos f2) =>
        {
            return f1.location <= f2.location ? (f1.location >= f2.location ? 0 : -1) : 1;
        });
        return fightList.ToArray();
    }

    //是否已经有队长
    public bool isHaveCaptain(int id)
    {
        bool isCap = false;
        List<PeakTrialHeroReadyInfo> peakTrial = GetTeamList(id - 1);

        for (int i = 0; i < peakTrial.Count; i++)
        {
            if (peakTrial[i].loc == 1)
            {
                isCap = true;
            }
        }
        return isCap;
    }

    //判断是否挑战的是否是巅峰试炼的战斗
    public bool IsPeakTrialCheckPoint()
    {
        return isPTFighting;
    }

    //最大层的情况,多出最后一层，所以需要比较的是不一样的
    public bool MaxBattleLayer()
    {
        if (peakTrialInfo.curLayerNum == PTMainViewUnitList.Count)
        {
            return customInfo[3].state != 1;
        }
        else
        {
           return PTMainViewUnitList.Count > peakTrialInfo.curLayerNum ;
        }
    }

    //判断当前武将是否处于挑战中禁止分解
    public bool IsBattlePeakTrial(int heroid)
    {
        bool isHas = false;
        for (int i = 0; i < PTHeroPosDic.Length; i++)
        {
            if (PTHeroPosDic[i].ContainsKey(heroid))
            {
                if(customInfo[i].state == 1){
                    isHas = true;
                }
            }
        }
        return isHas;
    }

    //是否有红点提醒
    public bool IsNotify()
    {
        // Both counts are uint, so if challenges exceed the maximum the difference wraps to a
        // large value and this returns true.
        if (peakTrialInfo.todayMaxTimes - peakTrialInfo.todayChallengeTimes > 0)
        {
            return true;
        }
        return false;
    }

    public void Reset()
    {
        if (PTHeroPosDic != null)
        {
            for (int i = 0; i < PTHeroPosDic.Length; i++)
            {
                if (PTHeroPosDic[i] != null)
                {
                    PTHeroPosDic[i].Clear();
                }
            }
        }
        // Reads chapters by keys 1 through Count, so chapter ids are expected to run contiguously
        // from 1; a gap throws KeyNotFoundException.
        for (int i = 1; i < PTMainViewUnitDic.Count + 1;i++)
        {
            PTMainViewUnitDic[i].checkList.Clear();
        }
        PTMainViewUnitList.Clear();
        PTMainViewUnitDic.Clear();

        //清空需要更新的数据，放置缓存清理数据，Update中处理了空判断，通过以下方式阻止数据获取
        RemoveUpdateHeroData();
        CurSelTeamList = null;
        isClearData = true;
		IsReq16471 = false;
    }

    public void ZUpdate()
    {   
        //更新武将信息
        if (isUpdateHeroData)
        {
            // Counts down by frame time, so a check runs about once per second.
            updateHeroDataTime -= Time.deltaTime;
            if (updateHeroDataTime < 0)
            {
                //其他武将的刷新问题
                updateHeroDataTime = 1;
                List<HeroUnit> heroUnitLis = GetAllHeroList();
                for (int i = 0; i < heroUnitLis.Count; i++)
                {
                    // Requests one hero per check and returns, so n unrequested heroes take about
                    // n seconds. Once every hero reports IsRequestInfoed, polling unregisters
                    // itself.
                    if (heroUnitLis[i].IsRequestInfoed == false)
                    {
                        ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(heroUnitLis[i].id);
						EDebug.Log(EString.EFormat("巅峰试炼获取武将信息，武将ID：{0},武将名字{1}",heroUnitLis[i].id,heroUnitLis[i].name));
                        return;
                    }
                }
                RemoveUpdateHeroData();
            }
        }
    }

}
