/*
 * Keeps the client-side roster of every hero in the hero config and answers questions about it for
 * the UI: filtered and sorted hero lists, lineup lookups, fate activation, and the many "can this
 * hero be improved" checks behind red hint markers. The constructor creates one HeroUnit per
 * config entry in the not-owned state and stores it in both a list and an id-keyed dictionary that
 * share the same objects. The lists and checks read each unit's current state, plus live player,
 * prop and equipment data through ALDAREX.GameDataMgr. Reset clears selection and per-hero state
 * but keeps the units. A separate group of methods loads, shows and later hides hero summon
 * effects, holding them in a per-hero cache that is emptied on every scene load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class HeroData
{
    /// <summary>
    /// Every hero from the config in insertion order, or in HeroSort order once HeroSort is called.
    /// The list methods walk this list, so their output follows the same order.
    /// </summary>
    private List<HeroUnit> _heroList;
    /// <summary>
    /// Same HeroUnit objects as _heroList, indexed by hero id. AddHeroUnit fills both together, so
    /// the two always hold the same heroes.
    /// </summary>
    private Dictionary<uint, HeroUnit> _heroDic;
    /// <summary>
    /// Lazily filled cache of fate units keyed by fate config id. GetHeroEageUnit creates an entry
    /// on first request for an id that exists in the fate config.
    /// </summary>
    private Dictionary<int, HeroWithEageUnit> _heroWithEageDic;
    /// <summary>
    /// Cleared by Reset; nothing else in this class reads or writes it.
    /// </summary>
    public List<int> beforWithEageList;
    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall for the pending hide of summon effects.
    /// PlayTake001Effect stops it before showing a new effect, so an earlier timer cannot hide the
    /// new one.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Intelligence threshold for the hide-hero activity. SetHideHeroData rewrites it on every
    /// GetHeroList call, and IsHideHero reads it.
    /// </summary>
    private int hideHeroIntelligence = 0;
    /// <summary>
    /// Hero ids the hide-hero activity keeps out of view. It is empty whenever that activity is not
    /// running, so IsHideHero then hides nothing.
    /// </summary>
    private int[] hideHeroheroArr = new int[0];

    /// <summary>
    /// All six cap properties below just forward to MaxLevelData, so every check here compares
    /// against the current values held there.
    /// </summary>
    public int HERO_FINGHTING_NUM
    {
        get
        {
            return MaxLevelData.HERO_FINGHTING_NUM;
        }
    }//战力最大数
    public int HERO_MAX_STAR
    {
        get
        {
            return MaxLevelData.HERO_MAX_STAR;
        }
    }//升星最大上限
    public int HERO_MAX_AWAKEN
    {
        get
        {
            return MaxLevelData.HERO_MAX_AWAKEN;
        }
    }//觉醒最大上限
    public int HERO_MAX_LEVEL
    {
        get
        {
            return MaxLevelData.HERO_MAX_LEVEL;
        }
    }//英雄等级上限
    public int HERO_MAX_WUHUN_LEVEL
    {
        get
        {
            return MaxLevelData.HERO_MAX_WUHUN_LEVEL;
        }
    }//英雄武魂等级上限
    public int HERO_MAX_JINHUA_LEVEL
    {
        get
        {
            return MaxLevelData.HERO_MAX_JINHUA_LEVEL;
        }
    }//英雄进化上限

    /// <summary>
    /// Reset and the constructor set this to HC_ALL; this class never reads it.
    /// </summary>
    public HERO_COUNTRY curHeroPanelTog { get; set; }//当前英雄面板英雄阵营选择

    /// <summary>
    /// Hero picked in the hero panel. CanReloadingInGuide and CanStrengthenInGuide look up this id;
    /// 0 means nothing is picked.
    /// </summary>
    public uint CurSeleteHeroId { get; set; }

    /// <summary>
    /// The constructor and Reset set this to the evolve tab (hpt_jinhua).
    /// </summary>
    public HeroInfoFaceMdt.HeroInfoPanelToggle CurIndexTogger { get; set; }

    public SkillData CurLookSkillData { get; set; }

    /// <summary>
    /// goldheroID, goldtimes and isgoldpeiyang are only reset here: Reset returns them to 0, 0 and
    /// true.
    /// </summary>
    public uint goldheroID { get; set; }

    public uint goldtimes { get; set; }

    /// <summary>
    /// CanShengjiHero adds up count × add_value over these items to get the experience the player
    /// holds.
    /// </summary>
    public uint[] SHENGJI_PROP_ARR = new uint[] { 1140001, 1140002, 1140003, 1140004 };	//经验石ID数组

    public bool isgoldpeiyang = true;

    /// <summary>
    /// Snapshot of the owned-hero list taken by CacheBeforHeroList, so IsBeforHaveHero can tell
    /// whether a hero was already owned before a change. Reset empties it.
    /// </summary>
    private List<HeroUnit> beforHeroList = new List<HeroUnit>();

    public HeroData()
    {
        beforWithEageList = new List<int>();
        _heroList = new List<HeroUnit>();
        _heroDic = new Dictionary<uint, HeroUnit>();
        _heroWithEageDic = new Dictionary<int, HeroWithEageUnit>();

        // Builds one unit per hero config entry, whether or not the player owns it. Ownership
        // comes only from the unit's state, which starts as HS_UNHAVE.
        Dictionary<int, JSCHerosCfg>.Enumerator itor = CfgMgr.Instance.GetHerosCfgDic().GetEnumerator();
        while (itor.MoveNext())
        {
            HeroUnit unit = new HeroUnit(itor.Current.Value);
            unit.state = HERO_STATE.HS_UNHAVE;	//初始状态为未拥有
            // AddHeroUnit uses Dictionary.Add, so two config entries with the same id would throw
            // ArgumentException here.
            AddHeroUnit(unit);
        }
        this.CurSeleteHeroId = 0;
        CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
        this.curHeroPanelTog = HERO_COUNTRY.HC_ALL;
        // Scene loads clear the summon-effect cache (see OnEnterScene). After that,
        // PlayTake001Effect loads every effect again.
        CEvent.ZEventCenter.AddEventListener(SceneMgr.SCENE_LOAD_OK, OnEnterScene);
    }

    private void OnEnterScene(CEvent.ZEvent ev)
    {
        // Empties the effect cache after each scene load, so the next PlayTake001Effect for any
        // hero goes through the async load path again.
        take001EffectGoDic.Clear();
    }

    /// <summary>
    /// Restores selection, gold-training fields and per-hero state while keeping the same HeroUnit
    /// objects. Both collections and the fate cache keep their entries; only Rest is called on each
    /// unit.
    /// </summary>
    public void Reset()
    {
        this.CurSeleteHeroId = 0;
        CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
        this.CurLookSkillData = null;
        isgoldpeiyang = true;
        goldheroID = 0;
        goldtimes = 0;
        for (int i = 0; i < _heroList.Count; i++)
        {
            // Rest runs on every unit, owned or not, so no unit keeps state from before the reset.
            _heroList[i].Rest();
        }
        beforWithEageList.Clear();
        ClearBeforHeroList();		//清除之前缓冲的英雄列表
        this.curHeroPanelTog = HERO_COUNTRY.HC_ALL;
    }

    /// <summary>
    /// Returns heroes from _heroList that pass these filters, in list order. It skips heroes whose
    /// unAdd is 0. Unless isContainChip is true, it also skips unowned heroes and heroes that exist
    /// only as pieces. Hide-hero filtering applies only when isContainChip and isHideHero are both
    /// true. A country other than HC_ALL keeps only heroes of that country.
    /// </summary>
    public List<HeroUnit> GetHeroList(HERO_COUNTRY country = HERO_COUNTRY.HC_ALL, bool isContainChip = false, bool isHideHero = false)
    {
        // Reloads the hide-hero settings on every call, so filtering follows whether the activity
        // is currently running.
        SetHideHeroData();
        List<HeroUnit> heroes = new List<HeroUnit>();
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].unAdd == 0)
            {
                continue;
            }
            if (isContainChip == false && (_heroList[i].state == HERO_STATE.HS_UNHAVE || _heroList[i].state == HERO_STATE.HS_CHIP))
            {
                continue;
            }
            // Hidden heroes are by definition unowned (see IsHideHero), so they can only appear in
            // the list when pieces and unowned heroes are included. That is why this filter runs
            // only in that mode.
            if (isContainChip == true && isHideHero == true)
            {
                if (IsHideHero(_heroList[i]))
                {
                    continue;
                }
            }
            if (country == HERO_COUNTRY.HC_ALL || country == _heroList[i].Country)
            {
                heroes.Add(_heroList[i]);
            }
        }
        return heroes;
    }

    /// <summary>
    /// Clears the hide settings first, so they are empty whenever the activity is absent. When the
    /// activity exists, it reads its description as "threshold;ids": int.Parse turns the part
    /// before ';' into the intelligence threshold, and the part after it becomes the id array via
    /// JSUtil.GetArticle_Int. int.Parse throws if that first part is not an integer.
    /// </summary>
    private void SetHideHeroData()
    {
        hideHeroIntelligence = 0;
        hideHeroheroArr = new int[0];
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.HideHero))
        {
            string des = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.HideHero).cfg.Des;
            string[] desParts = des.Split(';');
            hideHeroIntelligence = int.Parse(desParts[0]);
            hideHeroheroArr = JSUtil.GetArticle_Int(desParts[1]);
        }
    }

    /// <summary>
    /// 是不是隐藏英雄
    /// </summary>
    private bool IsHideHero(HeroUnit heroUnit)
    {
        // True only when all of these hold: the hero is unowned, the player holds 0 of its piece
        // item, its Intelligence is at least the activity threshold, and its id is in the
        // activity's list. Example: threshold 4, list {101}, hero 101 unowned with intelligence 5
        // and no pieces gives true; with one piece held it gives false.
        bool ret = false;
        if (heroUnit.state == HERO_STATE.HS_UNHAVE) //未拥有英雄状态
        {
            if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)heroUnit.NextPiece).num == 0) //英雄碎片数量为0
            {
                //未拥有，碎片为空(已知道有此英雄，但未得到碎片)
                if (heroUnit.Intelligence >= hideHeroIntelligence) //智力达到条件
                {
                    // Linear search through the activity ids; the break stops at the first match.
                    for (int i = 0; i < hideHeroheroArr.Length; i++)
                    {
                        if (hideHeroheroArr[i] == heroUnit.id)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns heroes that are owned or held as pieces, i.e. every state except HS_UNHAVE, and
    /// skips unAdd == 0. Country matching uses an explicit switch: only HC_ALL and the four named
    /// countries add anything, so any other country value returns an empty list.
    /// </summary>
    public List<HeroUnit> GetHeroAndChipList(HERO_COUNTRY country)
    {
        List<HeroUnit> heroes = new List<HeroUnit>();
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].unAdd == 0 || _heroList[i].state == HERO_STATE.HS_UNHAVE)
            {
                continue;
            }
            switch (country)
            {
                case HERO_COUNTRY.HC_ALL:
                    heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEIWEI:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEIWEI)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEISHU:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEISHU)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEIWU:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEIWU)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_QUN:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_QUN)
                        heroes.Add(_heroList[i]);
                    break;
            }
        }
        return heroes;
    }

    /// <summary>
    /// The opposite of GetHeroAndChipList: it keeps only HS_UNHAVE heroes with non-zero unAdd and
    /// uses the same country switch. The result is then ordered by HeroSortChipNum, which puts
    /// heroes with the most pieces first.
    /// </summary>
    public List<HeroUnit> GetUnChipList(HERO_COUNTRY country)
    {
        List<HeroUnit> heroes = new List<HeroUnit>();
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].unAdd == 0 || _heroList[i].state != HERO_STATE.HS_UNHAVE)
            {
                continue;
            }
            switch (country)
            {
                case HERO_COUNTRY.HC_ALL:
                    heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEIWEI:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEIWEI)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEISHU:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEISHU)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_BEIWU:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_BEIWU)
                        heroes.Add(_heroList[i]);
                    break;
                case HERO_COUNTRY.HC_QUN:
                    if (_heroList[i].Country == HERO_COUNTRY.HC_QUN)
                        heroes.Add(_heroList[i]);
                    break;
            }
        }
        heroes.Sort(HeroSortChipNum);
        return heroes;
    }

    /// <summary>
    /// 获取招贤馆英雄列表（包含未拥有）
    /// </summary>
    /// <param name="country"></param>
    /// <returns></returns>
    public List<HeroUnit> GetHeroAndChipAndUnChipList(HERO_COUNTRY country = HERO_COUNTRY.HC_ALL)
    {
        // List for the recruiting hall. It includes owned heroes and pieces, and includes unowned
        // heroes only when the player holds at least one of their piece items. Example: an unowned
        // hero with 0 pieces is skipped, but with 3 pieces it is listed.
        List<HeroUnit> heroes = new List<HeroUnit>();
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].unAdd == 0)
            {
                continue;
            }
            if (_heroList[i].state == HERO_STATE.HS_UNHAVE)
            {
                if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)_heroList[i].NextPiece).num <= 0)//英雄碎片数量为0
                {
                    continue;
                }
            }
            if (country == HERO_COUNTRY.HC_ALL)
            {
                heroes.Add(_heroList[i]);
            }
            else
            {
                if (_heroList[i].Country == country)
                    heroes.Add(_heroList[i]);
            }
        }
        return heroes;
    }


    /// <summary>
    /// Collects heroes from the player's Fighting slots in slot order and skips empty slots (heroID
    /// 0). It stops after 4 filled slots, or 5 when CombatJSMgr.isFifthHero is set. Example: slots
    /// [7,0,9,12,15,20] with the flag off return heroes 7, 9, 12 and 15.
    /// </summary>
    public List<HeroUnit> GetHeroListFighting()
    {
        List<HeroUnit> fightingHeroes = new List<HeroUnit>();

        // 计算要遍历的武将数量：
        // 默认情况是4个武将，但如果CombatJSMgr.isFifthHero为true，
        // 表示需要考虑第5个武将，则遍历数量增加到5。
        int itorMoveNextCount = 4;
        if (ALDAREX.CombatJSMgr.isFifthHero)
            itorMoveNextCount = 5;

        // 遍历玩家正在战斗中的武将列表
        for (int i = 0, move = 0;
             i < ALDAREX.GameDataMgr.playerData.Fighting.Length && move < itorMoveNextCount;
             i++)
        {
            // 如果武将存在（heroID>0），说明该位置有武将
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                // 在英雄字典中查找ID为heroID的英雄对象
                HeroUnit itor = _heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                // Only filled slots count toward the limit, so empty slots in between do not cut
                // the list short.
                move++;
                // 将找到的英雄对象加入待返回的列表中
                fightingHeroes.Add(itor);
            }
        }

        // 返回战斗中武将列表
        return fightingHeroes;
    }

    /// <summary>
    /// 获取战斗英雄 主武将
    /// </summary>
    /// <returns></returns>
    public List<HeroUnit> GetHeroListFightingZhu()
    {
        // Reads only the first four Fighting slots, with no length check, so Fighting must have at
        // least four entries. Unlike GetHeroListFighting, it never includes a fifth hero.
        List<HeroUnit> fightingHeroes = new List<HeroUnit>();

        for (int i = 0; i < 4; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                // The dictionary indexer throws KeyNotFoundException if a slot holds an id that
                // has no HeroUnit.
                HeroUnit itor = _heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                fightingHeroes.Add(itor);
            }
        }

        return fightingHeroes;
    }

    /// <summary>
    /// 根据武将id判断是否进化
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool isEvolveByHeroID(uint id)
    {
        // A hero counts as evolved when its quality enum value is above 1. Unknown ids return
        // false.
        if (_heroDic.ContainsKey(id) && (int)_heroDic[id].quatily > 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Owned means the id is known, unAdd is not 0, and the state is neither HS_UNHAVE nor HS_CHIP.
    /// Any other state, such as lineup or fighting, counts as owned.
    /// </summary>
    public bool IsHaveHero(uint id)
    {
        if (_heroDic.ContainsKey(id))
        {
            if (_heroDic[id].unAdd == 0)
            {
                return false;
            }
            return (_heroDic[id].state != HERO_STATE.HS_UNHAVE && _heroDic[id].state != HERO_STATE.HS_CHIP) ? true : false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Checks only the hero config, not ownership or unit state.
    /// </summary>
    public bool IsHaveHeroInCfg(int id)
    {
        Dictionary<int, JSCHerosCfg> herosCfg = CfgMgr.Instance.GetHerosCfgDic();

        if (herosCfg.ContainsKey(id) == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unknown ids are logged and return null. Many callers below use the result without a null
    /// check, so they expect an id that exists.
    /// </summary>
    public HeroUnit GetHeroUnit(uint id)
    {
        if (_heroDic.ContainsKey(id))
        {
            return _heroDic[id];
        }
        else
        {
            EDebug.Log(string.Format("Hero配置中找不到ID{0}的英雄。", id));
            return null;
        }
    }

    /// <summary>
    /// If the unit's details have already been requested, it dispatches EV_HERO_REQ_INFO with the
    /// unit straight away. Otherwise it asks the server through MsgHero.ReqHeroInfo. The unit must
    /// exist, because GetHeroUnit's null result is not handled.
    /// </summary>
    public void GetHeroUnitSer(uint id)
    {
        HeroUnit unit = GetHeroUnit(id);
        if (unit.IsRequestInfoed)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent(PanelEventID.EV_HERO_REQ_INFO, unit));
        }
        else
        {
            MsgHero.Instance.ReqHeroInfo(id);
        }
    }

    /// <summary>
    /// Position of the hero within GetHeroList() with default filters (owned heroes, all
    /// countries). It also returns 0 when the hero is not in that list, the same value as for the
    /// first entry.
    /// </summary>
    public int GetHeroUnitIndex(uint id)
    {
        List<HeroUnit> heroes = GetHeroList();
        for (int i = 0; i < heroes.Count; i++)
        {
            if (id == heroes[i].id)
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the cached fate unit or creates and caches it when the fate config has that id. Ids
    /// missing from the config are logged and return null, and nothing is cached for them.
    /// </summary>
    public HeroWithEageUnit GetHeroEageUnit(int id)
    {
        if (_heroWithEageDic.ContainsKey(id))
        {
            return _heroWithEageDic[id];
        }
        else if (CfgMgr.Instance.GetHeroWithEageCfgDic().ContainsKey(id) == true)
        {
            HeroWithEageUnit unit = new HeroWithEageUnit(id);
            _heroWithEageDic.Add(id, unit);
            return _heroWithEageDic[id];
        }
        else
        {
            EDebug.Log(EString.EFormat("HeroWithEage配置中没有id:{0}的配置信息。", id));
            return null;
        }
    }

    /// <summary>
    /// 获得武将缘分Id列表，可限定propId
    /// </summary>
    /// <param name="heroId"></param>
    /// <param name="eageType"></param>
    /// <param name="propId"></param>
    /// <returns></returns>
    public List<int> GetFateIds(uint heroId, int eageType, int propId = 0)
    {
        // Walks the hero's WithEage fate ids and keeps those whose type equals eageType and that
        // are currently active. When propId is not 0, the fate must also list propId among its
        // EageIdArr entries. The ids added come from each fate's cfg.id.
        List<int> ret = new List<int>();
        HeroUnit heroUnit = GetHeroUnit(heroId);
        for (int i = 0; i < heroUnit.WithEage.Length; i++)
        {
            // GetHeroEageUnit returns null for fate ids missing from config, and fateUnit.cfg is
            // read without a check, so every id in WithEage must exist in the fate config.
            HeroWithEageUnit fateUnit = GetHeroEageUnit((int)heroUnit.WithEage[i]);
            if (fateUnit.cfg.type == eageType)
            {
                if (propId != 0)
                {
                    if (IsHaveEageId(fateUnit, propId))
                    {
                        if (IsWithEageActive(heroUnit, fateUnit))
                        {
                            ret.Add(fateUnit.cfg.id);
                        }
                    }
                }
                else
                {
                    if (IsWithEageActive(heroUnit, fateUnit))
                    {
                        ret.Add(fateUnit.cfg.id);
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// 是否有此eage ID
    /// </summary>
    /// <param name="hwec"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool IsHaveEageId(HeroWithEageUnit hwec, int id)
    {
        // Linear search; an empty EageIdArr returns false.
        for (int i = 0; i < hwec.EageIdArr.Length; i++)
        {
            if (hwec.EageIdArr[i] == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 英雄碎片缘份  已拥有，碎片为空 ,  这种情况下仍为激活状态
    /// 查看英雄表操作判断类型
    /// </summary>
    /// <param name="hero"></param>
    /// <param name="hwec"></param>
    /// <returns></returns>
    public bool IsWithEageActive(HeroUnit hero, HeroWithEageUnit hwec)
    {
        // Returns true only if every entry in EageIdArr passes the check for the fate's type. Type
        // 1 needs that hero owned (through the global heroData), type 2 needs the equipment worn
        // by this hero, and type 3 needs the mingge worn. The first failing entry returns false.
        // An empty array gives true.
        for (int i = 0; i < hwec.EageIdArr.Length; i++)
        {
            switch (hwec.cfg.type)
            {
                // 判断是否开启英雄缘分
                case 1:
                    if (ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)hwec.EageIdArr[i]))
                    {
                        // In these switch cases, continue moves on to the next EageIdArr entry;
                        // only a failed entry ends the loop early.
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                // 判断是否开启装备缘分: 佩戴装备后开启
                case 2:
                    if (hero.IsWearEquip((uint)hwec.EageIdArr[i]))
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                // 判断是否开启命格缘分
                case 3:
                    if (hero.IsWearMingge((uint)hwec.EageIdArr[i]))
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    // An unknown type is logged once per entry and counts as passing, so a fate
                    // with only unknown-type data reports active.
                    EDebug.Log(EString.EFormat("heroWithEage配置中没有类型为{0}的缘分.....", hwec.cfg.type));
                    break;
            }
        }
        return true;
    }

    public bool IsHaveFightingHero()
    {
        // Uses config.unadd rather than the unit's unAdd field used elsewhere. It is true as soon
        // as any hero is fighting or in the lineup.
        for (int i = 0; i < this._heroList.Count; i++)
        {
            if (_heroList[i].config.unadd != 0)
            {
                if (_heroList[i].state == HERO_STATE.HS_FIGHTING || _heroList[i].state == HERO_STATE.HS_LINEUP)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsBeforHaveHero(uint heroId)
    {
        // Reads the snapshot through the global ALDAREX.GameDataMgr.heroData instance, not through
        // this. The list is empty until CacheBeforHeroList runs and after Reset.
        for (int i = 0; i < ALDAREX.GameDataMgr.heroData.beforHeroList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.heroData.beforHeroList[i].id == heroId)
            {
                return true;
            }
        }
        return false;
    }

    public void CacheBeforHeroList()
    {
        // Stores the owned-hero list as it is now (GetHeroList defaults). Because the list holds
        // the same HeroUnit objects, only membership is frozen; later changes to a hero's fields
        // still show through it.
        beforHeroList = ALDAREX.GameDataMgr.heroData.GetHeroList();
    }

    public void ClearBeforHeroList()
    {
        beforHeroList.Clear();
    }

    /// <summary>
    /// The only place heroes are added. Keeping list and dictionary in step depends on every
    /// addition going through here.
    /// </summary>
    private void AddHeroUnit(HeroUnit unit)
    {
        _heroList.Add(unit);
        _heroDic.Add(unit.id, unit);
    }

    public void HeroSort()
    {
        // Sorts the master list in place, which changes the order that every list method returns.
        _heroList.Sort(HeroData.HeroSort);
    }

    /// <summary>
    /// Orders by state value ascending, then lineup value ascending, then power descending
    /// (arguments swapped), then id descending. Example: two heroes with equal state and lineup and
    /// power 500 versus 800 put the 800 hero first.
    /// </summary>
    static public int HeroSort(HeroUnit a, HeroUnit b)
    {
        int ret = JSUtil.CompareTo((int)a.state, (int)b.state);

        if (ret == 0)
        {
            ret = JSUtil.CompareTo((int)a.lineup, (int)b.lineup);
        }
        if (ret == 0)
        {
            ret = JSUtil.CompareTo(b.power, a.power);
        }
        if (ret == 0)
        {
            ret = JSUtil.CompareTo(b.id, a.id);
        }
        return ret;
    }

    static public int HeroSortChipNum(HeroUnit a, HeroUnit b)
    {
        // The counts are read crosswise: numA comes from b and numB from a. Comparing (numA, numB)
        // therefore ranks a hero with more pieces ahead. Example: a holds 5 pieces and b holds 2,
        // so the call compares 2 with 5 and a comes first.
        uint numA = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)b.NextPiece).num;
        uint numB = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)a.NextPiece).num;
        int ret = JSUtil.CompareTo(numA, numB);
        if (ret == 0)
        {
            // Ties on piece count fall back to IntelligenceTip in a-then-b order, and then to id
            // with b first (higher id first).
            ret = JSUtil.CompareTo(a.IntelligenceTip, b.IntelligenceTip);
        }
        if (ret == 0)
        {
            ret = JSUtil.CompareTo(b.id, a.id);
        }
        return ret;
    }

    //静态函数
    static public int HeroIconListSort(HeroUnit a, HeroUnit b)
    {
        int ret = 0;
        // Owned here means any state except HS_UNHAVE and HS_CHIP, the same rule IsHaveHero uses.
        bool isHaveA = (a.state != HERO_STATE.HS_UNHAVE && a.state != HERO_STATE.HS_CHIP) ? true : false;
        bool isHaveB = (b.state != HERO_STATE.HS_UNHAVE && b.state != HERO_STATE.HS_CHIP) ? true : false;
        if (isHaveA == isHaveB)
        {
            ret = 0;
        }
        else if (isHaveB == true)
        {
            // Owned heroes sort first: -1 when only a is owned and 1 when only b is owned.
            ret = 1;
        }
        else
        {
            ret = -1;
        }
        if (ret == 0)
        {
            // Within the same ownership group, IntelligenceTip is compared b-then-a (reverse
            // order), and id a-then-b (ascending) breaks remaining ties.
            ret = JSUtil.CompareTo(b.IntelligenceTip, a.IntelligenceTip);
            if (ret == 0)
            {
                ret = JSUtil.CompareTo((int)a.id, (int)b.id);
            }
        }
        return ret;
    }

    /// <summary>
    /// 某智力所有武将的总升星数
    /// </summary>
    /// <returns></returns>
    public uint GetInterStars(int inter)
    {
        // Adds starLevel plus heroAwakeLv for every owned hero whose IntelligenceTip equals inter.
        // Example: two owned heroes of that tier at 3 stars + 1 awaken and 5 stars + 0 awaken give
        // 9.
        uint starTotal = 0;
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].state != HERO_STATE.HS_UNHAVE && _heroList[i].state != HERO_STATE.HS_CHIP)
            {
                if (_heroList[i].IntelligenceTip == inter)
                {
                    starTotal += (_heroList[i].starLevel + _heroList[i].heroAwakeLv);
                }
            }
        }
        return starTotal;
    }

    public uint GetInterMaxStars(int inter)
    {
        // Ceiling for the same tier: HERO_MAX_STAR for each hero with non-zero unAdd in that tier,
        // owned or not, with no awaken levels added. Example: 4 such heroes with a star cap of 5
        // give 20.
        uint maxStarTotal = 0;
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (_heroList[i].unAdd != 0)
            {
                if (_heroList[i].IntelligenceTip == inter)
                {
                    maxStarTotal += (uint)HERO_MAX_STAR;
                }
            }
        }
        return maxStarTotal;
    }

    public float GetInterStarAddAttribute(int inter, uint stars)
    {
        float result;
        // Converts a star count into a bonus: stars × attribute_percent × 0.01. Example: 20 stars
        // with attribute_percent 5 gives 1.0.
        result = stars * CfgMgr.Instance.GetAllpickCfg(inter).attribute_percent * 0.01f;
        return result;
    }

    public float GetInterStarSumAddAttribute()
    {
        float ret = 0;
        // Sums the tier bonus over every tier key in the Allpick config, using the stars actually
        // reached. GetInterStarMaxAddAttribute below is the same loop using the ceiling from
        // GetInterMaxStars.
        Dictionary<int, JSCAllpickCfg>.Enumerator itor = CfgMgr.Instance.GetAllpickCfgDic().GetEnumerator();
        while (itor.MoveNext())
        {
            ret += GetInterStarAddAttribute(itor.Current.Key, GetInterStars(itor.Current.Key));
        }
        return ret;
    }

    public float GetInterStarMaxAddAttribute()
    {
        float ret = 0;
        Dictionary<int, JSCAllpickCfg>.Enumerator itor = CfgMgr.Instance.GetAllpickCfgDic().GetEnumerator();
        while (itor.MoveNext())
        {
            ret += GetInterStarAddAttribute(itor.Current.Key, GetInterMaxStars(itor.Current.Key));
        }
        return ret;
    }

    //升级后战力是否提升
    static public bool IsPowerPromote(HeroUnit ho, int attack, int hp, int phy_def, int mag_def)
    {
        // Weighted power change from the stat gains, plus terms that scale each secondary stat of
        // the hero by x/(x+4000) and its percentage field. The result is true only when the total
        // is above 0. Example: attack 10, all other arguments 0 and a hero whose secondary stats
        // are all 0 give 10 × 0.5 = 5, so true; attack -10 gives -5, so false.
        float powerGain = attack * 0.5f
            + phy_def * 1.5f
            + mag_def * 1.5f
            + hp * 0.1f
            + (ho.hitrate / (ho.hitrate + 4000) * (1 + ho.hitrate_per / 10000)) * attack * 0.5f
            + (ho.dodge / (ho.dodge + 4000) * (1 + ho.dodge_per / 10000)) * hp * 0.1f
            + (ho.destroy / (ho.destroy + 4000) * (1 + ho.destory_per / 10000)) * attack * 0.5f
            + (ho.block / (ho.block + 4000) * (1 + ho.block_per / 10000)) * hp * 0.1f
            + (ho.crit / (ho.crit + 4000) * (1 + ho.crit_per / 10000)) * attack * 0.5f
            + (ho.anticrit / (ho.anticrit + 4000) * (1 + ho.anticrit_per / 10000)) * hp * 0.1f
            + hp * ho.damage_reflect / 10000 * 0.5f
            + (ho.damage_bonus / 10000) * attack * 0.5f
            + (ho.damage_reduce / 10000) * hp * 0.1f;
        return powerGain > 0.0f ? true : false;
    }

    /// <summary>
    /// 是否有武将可招贤
    /// </summary>
    /// <returns></returns>
    public bool IsHaveComposeHero()
    {
        // True when any hero with non-zero unAdd is held only as pieces, which CanComposeHero
        // treats as ready to recruit.
        for (int i = 0; i < _heroList.Count; i++)
        {
            if (this._heroList[i].unAdd != 0)
            {
                if (CanComposeHero(this._heroList[i].id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将可进化(由阵中的英雄）
    /// </summary>
    /// <returns></returns>
    public bool IsHaveJinhuaHero()
    {
        // Every IsHave* check below follows the same pattern: if Fighting is null return false,
        // otherwise run one Can* test on each filled slot and stop at the first success. Each
        // slot's id must exist in _heroDic, or the indexer throws.
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                // Uses the default isLimitedBattleHero = true, so heroes in HS_LINEUP never count.
                if (CanJinhuaHero(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将可升星(由阵中的英雄）
    /// </summary>
    /// <returns></returns>
    public bool IsHaveShengxingHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanShengxingHero(ho.id, true))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将可升级
    /// </summary>
    /// <returns></returns>
    public bool IsHaveShengjiHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanShengjiHero(ho.id, true))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将技能可升级(由阵中的英雄）
    /// </summary>
    /// <returns></returns>
    public bool IsHaveSkillUpgradeHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanSkillUpgradeHero(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有英雄可培养(由阵中的英雄）
    /// </summary>
    /// <returns></returns>
    public bool IsHavePeiyangHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanPeiyangHero(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将装备可更换(由阵中的英雄)
    /// </summary>
    /// <returns></returns>
    public bool IsHaveExchangeEquipHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanExchangeEquip(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有武将装备可强化、洗练（阵中的英雄）
    /// </summary>
    /// <returns></returns>
    public bool IsHaveStrengOrRefineEquipHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanStrengthenAndRefineEquipHero(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武将战魂是否可以升级
    /// </summary>
    /// <returns></returns>
    public bool IsHaveZhanhunUpgradeHero()
    {
        if (ALDAREX.GameDataMgr.playerData.Fighting == null)
        {
            return false;
        }
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Fighting[i].heroID > 0)
            {
                HeroUnit ho = this._heroDic[(uint)ALDAREX.GameDataMgr.playerData.Fighting[i].heroID];
                if (CanZhanhunUpgrade(ho.id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 该武将可合成
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanComposeHero(uint id)
    {
        // True only for state HS_CHIP. The check reads the unit through the global heroData and
        // does not count pieces.
        HeroUnit unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_CHIP)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 该武将可进化
    /// </summary>
    /// <param name="id"></param>
    /// <param name="isLimitedBattleHero">是否限定战斗英雄, 如果限定，则战斗英雄全部为false</param>
    /// <returns></returns>
    public bool CanJinhuaHero(uint id, bool isLimitedBattleHero = true)
    {
        // Requires an owned hero and, when isLimitedBattleHero is set, one not in HS_LINEUP. It
        // then needs quality below the evolve cap, hero level at least openLevel, and enough of
        // all five cost items from the hero's evolve config. Every condition must hold, because
        // each one is combined with &=.
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP)
        {
            return false;
        }
        if (isLimitedBattleHero == true && unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }

        JSCHeroEvolveCfg cfg = unit.HeroEvolveCfg;
        bool ret = (int)unit.quatily < ALDAREX.GameDataMgr.heroData.HERO_MAX_JINHUA_LEVEL;
        ret &= unit.lv >= cfg.openLevel;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.locationItem_1).num >= cfg.location_cost_num1;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.locationItem_2).num >= cfg.location_cost_num2;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.locationItem_3).num >= cfg.location_cost_num3;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.locationItem_4).num >= cfg.location_cost_num4;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.locationItem_5).num >= cfg.location_cost_num5;
        return ret;
    }

    /// <summary>
    /// 该武将可觉醒
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanAwakenHeroAndProp(uint id, bool isLimitedBattleHero = true)
    {
        // The state and level rules come from CanAwakenHero. This method adds the cost check for
        // the next awaken level: pieces of the hero's next_ship item and two more items from that
        // level's awaken config must all meet their amounts.
        if (!CanAwakenHero(id, isLimitedBattleHero))
        {
            return false;
        }

        HeroUnit unit = GetHeroUnit(id);
        // Looks up the config for awakenLv + 1, i.e. the level this awaken would reach.
        JSCAweakCfg awakenCfg = unit.GetHeroAwakenCfg(unit.awakenLv + 1);
        uint props1 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)unit.config.next_ship);
        uint props2 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)awakenCfg.aweak_item2);
        uint props3 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)awakenCfg.aweak_item3);
        bool ret = (props1 >= awakenCfg.chip_number
            && props2 >= awakenCfg.aweak_number2
            && props3 >= awakenCfg.aweak_number3);
        return ret;
    }

    /// <summary>
    /// 该武将可觉醒
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanAwakenHero(uint id, bool isLimitedBattleHero = true)
    {
        // Awakening needs intelligence of at least HI_POWER, an owned hero (not in HS_LINEUP when
        // limited), an awaken level below the cap, and stars already at HERO_MAX_STAR. The checks
        // run in this order and the first failure returns false.
        HeroUnit unit = GetHeroUnit(id);
        if (unit.Intelligence < (int)HERO_INTELLIGENCE.HI_POWER)
        {
            return false;
        }
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP)
        {
            return false;
        }
        if (isLimitedBattleHero == true && unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        if (unit.heroAwakeLv >= ALDAREX.GameDataMgr.heroData.HERO_MAX_AWAKEN)
        {
            return false;
        }
        if (unit.starLevel < ALDAREX.GameDataMgr.heroData.HERO_MAX_STAR)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 该武将可升星
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanShengxingHero(uint id, bool isLimitedBattleHero = true)
    {
        // Needs an owned hero (not in HS_LINEUP when limited), stars below the cap, and at least
        // GetStarCostChipNum() of the piece item named in the hero's star config.
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP)
        {
            return false;
        }
        if (isLimitedBattleHero == true && unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        JSCHeroStarCfg starCfg = CfgMgr.Instance.GetHeroStarCfg((int)unit.id);
        bool ret = unit.starLevel < ALDAREX.GameDataMgr.heroData.HERO_MAX_STAR;
        ret &= ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)starCfg.piece).num >= unit.GetStarCostChipNum();
        return ret;
    }

    /// <summary>
    /// 该武将可升级
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanShengjiHero(uint id, bool isLimitedBattleHero = true)
    {
        // A hero can level only below the player's level and only if the experience items held
        // cover this level's requirement. Example: items worth 100 and 500 held 2 and 3 times give
        // 1700, which passes a 1500 requirement.
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP)
        {
            return false;
        }
        if (isLimitedBattleHero == true && unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        bool ret = unit.lv < ALDAREX.GameDataMgr.playerData.Level;
        //是否有经验
        uint heldExp = 0;
        for (int i = 0; i < SHENGJI_PROP_ARR.Length; i++)
        {
            PropUnit itor = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(SHENGJI_PROP_ARR[i]);
            heldExp += itor.num * (uint)itor.config.add_value;
        }
        // The requirement is read from the upgrade config for the hero's current level, lv.
        ret &= heldExp >= unit.GetHeroUpgraeCfg((int)unit.lv).exp;
        return ret;
    }

    /// <summary>
    /// 该武将的技能可升级(由阵中的英雄）
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanSkillUpgradeHero(uint id)
    {
        // HS_LINEUP is always excluded here; there is no isLimitedBattleHero switch. True if any
        // one skill is enabled (state 1), upgradable, below the hero's level, and affordable with
        // at least one skill point and the copper cost from GetUpgradeCfg(0).
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP || unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        for (int i = 0; i < unit.skillList.Count; i++)
        {
            // 满足技能已启用、技能可升级、技能等级低于英雄等级、技能点大于0、金币足够升级所需数
            if (unit.skillList[i].state == 1
                && unit.skillList[i].IsUpgrade
                && unit.skillList[i].level < unit.lv
                && ALDAREX.GameDataMgr.playerData.SkillPoint > 0
                && ALDAREX.GameDataMgr.playerData.Copper >= unit.skillList[i].GetUpgradeCfg(0).copper)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 该武将可培养(由阵中的英雄)
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanPeiyangHero(uint id)
    {
        // The hint stays off until the training function is open. It also stays off for unowned,
        // piece-only and lineup heroes, heroes marked fully trained, and heroes whose four
        // training values are all at their current caps.
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)ZhuJueUIController.STATE.MBX_PEIYANG) == false)
        {
            return false;
        }
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP || unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        if (unit.isCultivateMax == 1)
        {
            //判断培养是否已满级
            return false;
        }
        if (IsPeiyangValueMan(id))
        {
            //如果达到当前等级的培养最大上限，不点亮培养按钮
            return false;
        }
        // The cost item comes from training config 1 only; the player needs at least itemnum of
        // it.
        JSCHeroTrainCfg heroCfg = CfgMgr.Instance.GetHeroTrainCfg(1);
        bool ret = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)heroCfg.item).num >= heroCfg.itemnum;
        return ret;
    }

    /// <summary>
    /// 英雄培养值达到极限
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private bool IsPeiyangValueMan(uint id)
    {
        // Training config ids pair with stats as used here: 1 attack, 2 physical defence, 3 magic
        // defence, 4 hp. Each cap comes from Formula.ComputHeroTrainUpperlimit using the config
        // limit, the player's level and the hero's own limit for that id.
        HeroUnit unit = GetHeroUnit(id);
        JSCHeroTrainCfg cfgAttack = CfgMgr.Instance.GetHeroTrainCfg(1);
        JSCHeroTrainCfg cfgHp = CfgMgr.Instance.GetHeroTrainCfg(4);
        JSCHeroTrainCfg cfgDef1 = CfgMgr.Instance.GetHeroTrainCfg(2);
        JSCHeroTrainCfg cfgDef2 = CfgMgr.Instance.GetHeroTrainCfg(3);
        int attackMax = Formula.ComputHeroTrainUpperlimit(cfgAttack.limit, ALDAREX.GameDataMgr.playerData.Level, unit.GetPeiyangLimit(1));
        int hpMax = Formula.ComputHeroTrainUpperlimit(cfgHp.limit, ALDAREX.GameDataMgr.playerData.Level, unit.GetPeiyangLimit(4));
        int dfe1Max = Formula.ComputHeroTrainUpperlimit(cfgDef1.limit, ALDAREX.GameDataMgr.playerData.Level, unit.GetPeiyangLimit(2));
        int dfe2Max = Formula.ComputHeroTrainUpperlimit(cfgDef2.limit, ALDAREX.GameDataMgr.playerData.Level, unit.GetPeiyangLimit(3));
        // True only when all four values have reached their caps. One stat below its cap keeps
        // training available.
        if (unit.py_attack >= attackMax
            && unit.py_hp >= hpMax
            && unit.py_phy_def >= dfe1Max
            && unit.py_mag_def >= dfe2Max)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 该武将可更换装备
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanExchangeEquip(uint id)
    {
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP || unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        // Slots 0 to 3 (weapon, head, chest, foot) are always checked. Slots 4 and up (mount and
        // aide) count only once the player reaches the level of function config 43.
        for (int i = 0; i < unit.wearEquip.Length; i++)
        {
            if (i < 4)
            {
                if (ALDAREX.GameDataMgr.equipData.IsHaveExchangeEquip(unit.wearEquip[i], GetEquipType(i), id))
                {
                    return true;
                }
            }
            else
            {
                if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetFunctionCfg(43).level
                    && ALDAREX.GameDataMgr.equipData.IsHaveExchangeEquip(unit.wearEquip[i], GetEquipType(i), id))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 该武将可强化(由阵中英雄）
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanStrengthenAndRefineEquipHero(uint id)
    {
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP || unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        //判断装备是否有可强化、洗练
        for (int i = 0; i < unit.wearEquip.Length; i++)
        {
            // GetEquipType maps the slot index to a type. Base slots are checked for refine,
            // strengthen, star-up and gem hints; the mount and aide slots only for treasure
            // strengthen and refine, and only once function 43's level is reached. Indexes past 5
            // map to ET_NONE and are ignored.
            EQUIP_TYPE eType = GetEquipType(i);
            switch (eType)
            {
                case EQUIP_TYPE.ET_WEAPON:
                case EQUIP_TYPE.ET_HEAD:
                case EQUIP_TYPE.ET_CHEST:
                case EQUIP_TYPE.ET_FOOT:
                    if (ALDAREX.GameDataMgr.equipData.isEquipRefineRedHint(unit.wearEquip[i])
                        || ALDAREX.GameDataMgr.equipData.isEquipStrengthenRedHint(unit.wearEquip[i])
                        || ALDAREX.GameDataMgr.equipData.isEquipUpstarsRedHint(unit.wearEquip[i])
                        || ALDAREX.GameDataMgr.equipData.isEquipGemstoneRedHint(unit.wearEquip[i]))
                    {
                        return true;
                    }
                    break;
                case EQUIP_TYPE.ET_LEFT:
                case EQUIP_TYPE.ET_RIGHT:
                    if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetFunctionCfg(43).level)
                    {
                        if (ALDAREX.GameDataMgr.equipData.isTreasureStrengRedHint(unit.wearEquip[i])
                            || ALDAREX.GameDataMgr.equipData.isTreasureRefineRedHint(unit.wearEquip[i]))
                        {
                            return true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否可以进行换装
    /// </summary>
    /// <returns></returns>
    public bool CanReloadingInGuide()
    {
        // Uses the selected hero (CurSeleteHeroId) and checks only the four base slots. A slot
        // qualifies when the equipment module suggests a non-empty id that differs from what is
        // worn and is not reported as the same item by isSame.
        HeroUnit _hero = GetHeroUnit(CurSeleteHeroId);
        string str_w = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_WEAPON, _hero);
        string str_h = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_HEAD, _hero);
        string str_c = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_CHEST, _hero);
        string str_f = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_FOOT, _hero);
        bool w = !string.IsNullOrEmpty(str_w) && str_w != _hero.wearEquip[0] && !ALDAREX.GameDataMgr.equipData.isSame(str_w, _hero.wearEquip[0]);
        bool h = !string.IsNullOrEmpty(str_h) && str_h != _hero.wearEquip[1] && !ALDAREX.GameDataMgr.equipData.isSame(str_h, _hero.wearEquip[1]);
        bool c = !string.IsNullOrEmpty(str_c) && str_c != _hero.wearEquip[2] && !ALDAREX.GameDataMgr.equipData.isSame(str_c, _hero.wearEquip[2]);
        bool f = !string.IsNullOrEmpty(str_f) && str_f != _hero.wearEquip[3] && !ALDAREX.GameDataMgr.equipData.isSame(str_f, _hero.wearEquip[3]);
        return w || h || c || f;
    }

    /// <summary>
    /// Unlike the other guide check, this one handles a missing selected hero by returning false.
    /// It is true when a worn base-slot item is below twice the player level. Example: at player
    /// level 10, a helmet at strengthen level 15 qualifies (15 &lt; 20).
    /// </summary>
    public bool CanStrengthenInGuide()
    {
        HeroUnit _hero = GetHeroUnit(CurSeleteHeroId);
        if (_hero != null)
        {
            if (_hero.state == HERO_STATE.HS_UNHAVE || _hero.state == HERO_STATE.HS_CHIP || _hero.state == HERO_STATE.HS_LINEUP)
            {
                return false;
            }
            for (int i = 0; i < 4; ++i)
            {
                if (!string.IsNullOrEmpty(_hero.wearEquip[i]))
                {
                    EquipUnit unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(_hero.wearEquip[i]);
                    if (unit != null && unit.strengthenLv < ALDAREX.GameDataMgr.playerData.Level * 2)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CanZhanhunUpgrade(uint id)
    {
        // Gated on the legion function being open. A hero with no zhanhun entries reports its own
        // IsZhanhunUp flag. Otherwise the result is true if any entry can upgrade.
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LEGION) == false)
        {
            return false;
        }
        HeroUnit unit = GetHeroUnit(id);
        if (unit.state == HERO_STATE.HS_UNHAVE || unit.state == HERO_STATE.HS_CHIP || unit.state == HERO_STATE.HS_LINEUP)
        {
            return false;
        }
        List<ZhanhunUnit> zhanhunList = unit.GetZhanhunList();
        if (zhanhunList.Count <= 0)
        {
            return unit.IsZhanhunUp;
        }
        for (int i = 0; i < zhanhunList.Count; i++)
        {
            if (zhanhunList[i].CanUpgrade())
            {
                return true;
            }
        }
        return false;
    }

    public bool CanWarDrumUpdate(uint id)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_WAR_DRUM) == false)
        {
            return false;
        }
        // Initialises the drum system's hero data before asking, so the level-up check runs
        // against freshly built data on every call.
        ALDAREX.GameDataMgr.drumSystemData.InitHeroZhanguData();
        HeroUnit unit = GetHeroUnit(id);
        return ALDAREX.GameDataMgr.drumSystemData.IsAllowHeroDrumLevelUp(unit.IntelligenceTip, (int)unit.drumLevel, (int)unit.drumStar);
    }

    public bool CanLoyaltySoulUpdate(uint id)
    {
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LOYALTY_SOUL) == false)
        {
            return false;
        }
        HeroUnit unit = GetHeroUnit(id);
        bool canOneKeyWear = false;
        bool canTakeReward = false;
        // True when either a one-key wear or a reward claim is possible for this hero. Both
        // queries pass flags to the loyalty soul module, and the reward query passes true, false.
        canOneKeyWear = ALDAREX.GameDataMgr.loyaltySoulData.IsAllowOneKeyWearLoyaltySoul(unit.id, false);
        canTakeReward = ALDAREX.GameDataMgr.loyaltySoulData.IsAllowRewardLoyaltySoul(unit.id, true, false);//装备忠魂不是一键装备 不处理
        return canOneKeyWear || canTakeReward;
    }
    //<-----------静态成员函数-------------->
    static public string GetHeroCountry(HERO_COUNTRY country)
    {
        // Maps a country to a background sprite name; HC_ALL and unlisted values give an empty
        // string.
        switch (country)
        {
            case HERO_COUNTRY.HC_BEIWEI:
                return "beijing_wei";
            case HERO_COUNTRY.HC_BEISHU:
                return "beijing_shu";
            case HERO_COUNTRY.HC_BEIWU:
                return "beijing_wu";
            case HERO_COUNTRY.HC_QUN:
                return "beijing_qun";
            default:
                return "";
        }
    }

    /// <summary>
    /// Maps a hero type to a type icon sprite name; HT_HUIFU shares the "fafang" name. Unlisted
    /// types give an empty string.
    /// </summary>
    static public string GetHeroType(HERO_TYPE type)
    {
        switch (type)
        {
            case HERO_TYPE.HT_WUGONG:
                return "jueseleixing_wugong";
            case HERO_TYPE.HT_FAGONG:
                return "jueseleixing_fagong";
            case HERO_TYPE.HT_FANGYU:
                return "jueseleixing_fangyu";
            case HERO_TYPE.HT_FUZHU:
                return "jueseleixing_fuzhu";
            case HERO_TYPE.HT_HUIFU:
                return "jueseleixing_fafang";
            default:
                return "";
        }
    }

    /// <summary>
    /// Only deployed and fighting states have a badge sprite; every other state gives an empty
    /// string.
    /// </summary>
    static public string GetHeroState(HERO_STATE state)
    {
        switch (state)
        {
            case HERO_STATE.HS_DEPLOYED:
                return "zhuangtai_yishangzhe";
            case HERO_STATE.HS_FIGHTING:
                return "zhuangtai_xiaohuoban";
            default:
                return "";
        }
    }
    /// <summary>
    /// Only the first four elements map to sprites; earth, ice, thunder and red deliberately return
    /// an empty string like the default.
    /// </summary>
    static public string GetHeroElement(HERO_ELEMENT element)
    {
        switch (element)
        {
            case HERO_ELEMENT.HE_WOOD:
                return "wujiangshuxing_feng";
            case HERO_ELEMENT.HE_METAL:
                return "wujiangshuxing_lei";
            case HERO_ELEMENT.HE_WATER:
                return "wujiangshuxing_shui";
            case HERO_ELEMENT.HE_FIRE:
                return "wujiangshuxing_huo";
            case HERO_ELEMENT.HE_EARTH:
                return "";
            case HERO_ELEMENT.HE_ICE:
                return "";
            case HERO_ELEMENT.HE_THUNDER:
                return "";
            case HERO_ELEMENT.HE_RED:
                return "";
            default:
                return "";
        }
    }

    static public string GetIconQuatily(HERO_EVOLVE_LEVEL level)
    {
        // Converts the evolve level to a prop quality through the exchange config, then asks prop
        // data for that quality's icon name. A level missing from the config would leave cfg null.
        JSCHeroEvolveLevelExchangeCfg cfg = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg((int)level);
        string iconQuatily = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)cfg.quatily);
        return iconQuatily;
    }

    static public string GetIconBasemap(HERO_EVOLVE_LEVEL level)
    {
        JSCHeroEvolveLevelExchangeCfg cfg = CfgMgr.Instance.GetHeroEvolveLevelExchangeCfg((int)level);
        return cfg.basemap;
    }

    /// <summary>
    /// 技能图标底框
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string GetSkillIconWaikuang(SKILL_TYPE type)
    {
        switch (type)
        {
            case SKILL_TYPE.ST_LEADERSHIP:
                return "dzjnkuangjia";
            case SKILL_TYPE.ST_ORDINARY:
                return "bishakuangjia";
            case SKILL_TYPE.ST_STRATAGEM:
            case SKILL_TYPE.ST_DISBURSE:
                return "bdjnkuangjia";
            default:
                return "";
        }
    }

    /// <summary>
    /// Turns the display quality 1 to 5 into grade sprites c, b, a, s and ss. Other values keep the
    /// sprite's current name but still activate it and apply MakePixelPerfect.
    /// </summary>
    static public void SetGrade(UISprite grade1, int quatilyforshow)
    {
        grade1.gameObject.SetActive(true);
        if (quatilyforshow == 1)
        {
            grade1.spriteName = "c";
        }
        else if (quatilyforshow == 2)
        {
            grade1.spriteName = "b";
        }
        else if (quatilyforshow == 3)
        {
            grade1.spriteName = "a";
        }
        else if (quatilyforshow == 4)
        {
            grade1.spriteName = "s";
        }
        else if (quatilyforshow == 5)
        {
            grade1.spriteName = "ss";
        }
        grade1.MakePixelPerfect();
    }

    /// <summary>
    /// Uses a shifted scale from the single-sprite overload: 1 to 7 map to b, a, s, s+, ss, SSS and
    /// EX. grade2 is only ever hidden and never gets a sprite.
    /// </summary>
    static public void SetGrade(UISprite grade1, UISprite grade2, int quatilyforshow)
    {
        if (grade1 != null)
        {
            grade1.gameObject.SetActive(true);
        }
        if (grade2 != null)
        {
            grade2.gameObject.SetActive(false);
        }
        if (quatilyforshow == 1)
        {
            grade1.spriteName = "b";
        }
        else if (quatilyforshow == 2)
        {
            grade1.spriteName = "a";
        }
        else if (quatilyforshow == 3)
        {
            grade1.spriteName = "s";
        }
        else if (quatilyforshow == 4)
        {
            grade1.spriteName = "s+";
        }
        else if (quatilyforshow == 5)
        {
            grade1.spriteName = "ss";
        }
        else if (quatilyforshow == 6)
        {
            grade1.spriteName = "SSS";
        }
        else if (quatilyforshow == 7)
        {
            grade1.spriteName = "EX";
        }
        grade1.MakePixelPerfect();
    }
    public HeroDataCsObj ToCSObj()
    {
        // Builds a combat snapshot of the fighting heroes, in the order GetHeroIDList_fighting
        // returns them, each converted with HeroUnit.ToCSObj.
        HeroDataCsObj ret = new HeroDataCsObj();
        List<int> idlist = ALDAREX.GameDataMgr.playerData.GetHeroIDList_fighting();
        ret.heroList = new HeroUnitCsObj[idlist.Count];
        for (int i = 0; i < idlist.Count; i++)
        {
            HeroUnitCsObj temp = GetHeroUnit((uint)idlist[i]).ToCSObj();
            ret.heroList[i] = temp;

            //增加试练属性
            if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType != (int)CombatMgr.CombatType.CT_STRENGTHEN &&
                ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType != (int)CombatMgr.CombatType.CT_GUILD_ACTIVITIES)
            {
                // Trial and formation bonuses apply except in strengthen and guild-activity
                // combat. The formation update runs second, on the result of the trial update, and
                // both also receive the untouched temp object.
                if (ALDAREX.GameDataMgr.shiLiData != null)
                {
                    ret.heroList[i] = ALDAREX.GameDataMgr.shiLiData.UpdatePlayerProp(ret.heroList[i], temp);
                }
                if (ALDAREX.GameDataMgr.embattleData != null)
                {
                    ret.heroList[i] = ALDAREX.GameDataMgr.embattleData.UpdatePlayerProp(ret.heroList[i], temp);
                }
            }
        }

        // Runs only when fighting another player. It applies a power-based adjustment, then VIP
        // props, then a fight-formula fix against that player's hero list, in that order, all on
        // the same array.
        if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null)
        {
            ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(ret.heroList, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power, ALDAREX.GameDataMgr.playerData.Power, true);
            ALDAREX.GameDataMgr.vipData.UpdatePlayerProp(ret.heroList, false);
            ALDAREX.GameDataMgr.playerData.FixFightFormula(ret.heroList, ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroList());
        }

        return ret;
    }

    /// <summary>
    /// Slot index to equipment type, matching the wearEquip order that CanExchangeEquip and
    /// CanStrengthenAndRefineEquipHero rely on. Any other index gives ET_NONE.
    /// </summary>
    private EQUIP_TYPE GetEquipType(int index)
    {
        switch (index)
        {
            case 0:
                return EQUIP_TYPE.ET_WEAPON;
            case 1:
                return EQUIP_TYPE.ET_HEAD;
            case 2:
                return EQUIP_TYPE.ET_CHEST;
            case 3:
                return EQUIP_TYPE.ET_FOOT;
            case 4:
                return EQUIP_TYPE.ET_LEFT;//坐骑
            case 5:
                return EQUIP_TYPE.ET_RIGHT;//副官
            default:
                return EQUIP_TYPE.ET_NONE;
        }
    }

    /// <summary>
    /// Deactivates every cached summon effect still alive; entries whose object has been destroyed
    /// compare equal to null in Unity and are skipped.
    /// </summary>
    private void HideAllEffect()
    {
        Dictionary<int, GameObject>.Enumerator itor = take001EffectGoDic.GetEnumerator();
        while (itor.MoveNext())
        {
            if (itor.Current.Value != null)
            {
                itor.Current.Value.SetActive(false);
            }
        }
    }


    private void SetShowEffect(GameObject effect, GameObject parent, int depth)
    {
        // If any active renderer has no material or no shader, the effect is turned off and
        // nothing is shown or scheduled.
        Renderer[] rends = effect.GetComponentsInChildren<Renderer>(false);
        if (rends == null)
        {
            EDebug.LogError(EString.EFormat("{0}未找到rends", effect.name));
        }
        for (int i = 0; i < rends.Length; i++)
        {
            if (rends[i].sharedMaterial == null || rends[i].sharedMaterial.shader == null)
            {
                effect.SetActive(false);
                return;
            }
        }
        // The hide delay starts at 3 seconds and rises to twice the largest particle start delay
        // when that is longer. Example: a largest start delay of 2 gives 4, so the effect is
        // hidden after 4.3 seconds.
        float _time = 3;
        ParticleSystem[] myps = effect.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < myps.Length; ++i)
        {
            ParticleSystem.MainModule md = myps[i].main;
            if (md.startDelayMultiplier + md.startDelayMultiplier > _time)
                _time = md.startDelayMultiplier + md.startDelayMultiplier;
        }
        UITexture uiTexture = effect.GetComponent<UITexture>();
        // The effect needs both a UITexture and a UIEffect component; the depth goes on the
        // texture before the UIEffect is initialised.
        uiTexture.depth = depth;
        UIEffect myeffect = effect.GetComponent<UIEffect>();
        myeffect.Init();
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;
        // Turning the object off and then on re-enables its components, so the effect starts again
        // even if it was already active.
        effect.SetActive(false);
        effect.SetActive(true);
        // Keeps the timer handle in delayID so the next PlayTake001Effect call can cancel this
        // pending hide.
        delayID = BehaviourUtil.DelayCall(_time + 0.3f, HideAllEffect);

    }

    public JSCAweakCfg GetHeroAwakenCfg(int heroID, int _aweakLv)
    {
        JSCHerosCfg _herosCfg = CfgMgr.Instance.GetHerosCfg(heroID);
        // The awaken config id combines the hero's intelligence with the level: intelligence × 100
        // + level. Example: intelligence 3 at awaken level 2 gives 302.
        int _weakID = _herosCfg.intelligence * 100 + _aweakLv;

        JSCAweakCfg _awakeCfg = CfgMgr.Instance.GetAweakCfg(_weakID);

        return _awakeCfg;
    }

    public void DeleteHero(uint heroID)
    {
        // The hero is not removed: it stays in the list and dictionary, and Rest just returns it
        // to its reset state.
        HeroUnit ho = GetHeroUnit(heroID);
        ho.Rest();
        EDebug.LogWarning(ho.name + "删除，已重置");
    }

    /// <summary>
    /// Instantiated summon effects keyed by hero config id. Cleared on scene load; a destroyed
    /// entry reads as null and is loaded again.
    /// </summary>
    private Dictionary<int, GameObject> take001EffectGoDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// 播放英雄召唤特效
    /// </summary>
    /// <param name="go"></param>
    public void PlayTake001Effect(int id, GameObject go, int depth)
    {
        // Any pending hide is cancelled and every shown effect is hidden first, so only one summon
        // effect is visible at a time.
        BehaviourUtil.StopCoroutine(delayID);
        HideAllEffect();   //显示之前先隐藏已显示的英雄特效
        JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg(id);
        // A hero with no config or an empty effect path plays nothing; earlier effects have
        // already been hidden above.
        if (cfg == null || string.IsNullOrEmpty(cfg.takeEffectPath))
        {//无cfg或路径
            return;
        }
        if (go == null)
        {
            return;
        }
        //判断是否需要加载
        if (take001EffectGoDic.ContainsKey(id) == false || take001EffectGoDic[id] == null)
        {
            // The load is asynchronous. By the time the callback runs, the parent may be gone, so
            // go is checked again inside before the effect is instantiated and cached.
            Ixlarel.Asset.AssetMgr.LoadAssetAsync(EString.EFormat("Effect/{0}.prefab", cfg.takeEffectPath), (ao) =>
            {
                if (go == null)
                {
                    return;
                }
                if (ao == null)
                {
                    EDebug.LogError(EString.EFormat("{0}未找到", cfg.takeEffectPath));
                    return;
                }
                // 创建该英雄特效
                take001EffectGoDic[id] = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                // 显示特效
                SetShowEffect(take001EffectGoDic[id], go, depth);
            });
        }
        else
        {//已加载过
            if (take001EffectGoDic[id] == null)
            {
                EDebug.LogError(EString.EFormat("{0}未找到", cfg.takeEffectPath));
                return;
            }
            // 显示特效
            SetShowEffect(take001EffectGoDic[id], go, depth);
        }
        return;
    }
}
