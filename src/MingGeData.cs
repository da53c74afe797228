/*
 * Keeps the client-side record of owned runes and works out what the rune screens need from it.
 * Runes are held twice: as runeList, and as runeDic keyed by runeID. The add, delete and clear
 * methods here touch both, so lookups and ordered iteration agree. A hero's rune slots are a flat
 * array of rune ids. GetStartAndEnd and GetToggleIndex split that array into four pages, and
 * dangQianYe names the page most helpers work on. Red-dot checks, free-rune lists, attribute
 * differences and bulk-equip candidates are computed on demand from these collections and the
 * currently selected hero.
 */
using System;
using System.Collections.Generic;

public class MingGeData
{
    #region 变量，属性
    public List<string> zhuangBeiQian = new List<string>();
    public string zhuangBeiQianStr = "";

    /// <summary>
    /// 当前选中的铭盒id
    /// </summary>
    public uint dangQianXuanZhongGe;
    /// <summary>
    /// 当前铭盒页签
    /// </summary>
    public int dangQianYe = 1;
    /// <summary>
    /// 已结装备铭文列表
    /// </summary>
    private List<RuneUnit> yiJieZhuangBeiList = new List<RuneUnit>();
    /// <summary>
    /// 背包中的铭文列表
    /// </summary>
    public List<RuneUnit> freeRuneList = new List<RuneUnit>();
    /// <summary>
    /// 已拥有的铭文列表
    /// </summary>
    public List<RuneUnit> runeList = new List<RuneUnit>();
    /// <summary>
    /// Index of runeList by runeID. The add, delete and clear methods here keep it in step with
    /// runeList.
    /// </summary>
    public Dictionary<string, RuneUnit> runeDic = new Dictionary<string, RuneUnit>();
    /// <summary>
    /// 分解获得的道具ID
    /// </summary>
    public uint runePropID = 4000010;
    /// <summary>
    /// 分解获得的道具数量
    /// </summary>
    public int resolveRunePropNum;
    /// <summary>
    /// beforeAttDic and curAttDic hold one page's summed rune attributes before and after a change.
    /// GetAttStrList reports the difference between them.
    /// </summary>
    public Dictionary<string, int> beforeAttDic = new Dictionary<string, int>();
    public Dictionary<string, int> curAttDic = new Dictionary<string, int>();
    /// <summary>
    /// Scratch totals for GetRuneAddAttribute, cleared at the start of each call.
    /// </summary>
    private Dictionary<string, int> runeAllAttDic = new Dictionary<string, int>();
    public uint previewRuneID;    // 单个铭文分解预览
    public float btnTime = 0f;
    public const float BTN_TIME = 0.9f;
    #endregion

    #region Reset
    /// <summary>
    /// Clears the rune collections and the selection. The page goes back to 1 rather than 0, since
    /// GetStartAndEnd gives an empty slot range for 0.
    /// </summary>
    public void Reset()
    {
        runeAllAttDic.Clear(); zhuangBeiQian.Clear(); zhuangBeiQianStr = "";
        dangQianXuanZhongGe = 0; dangQianYe = 1; resolveRunePropNum = 0;
        runeList.Clear(); runeDic.Clear(); freeRuneList.Clear(); yiJieZhuangBeiList.Clear();
    }
    #endregion

    #region 铭文列表
    public void RuneListClear()
    {
        runeDic.Clear();
        runeList.Clear();
    }
    /// <summary>
    /// A runeID that is already known is ignored, so the first copy received stays and runeList
    /// gains no duplicates.
    /// </summary>
    public void AddRuneList(RuneUnit runeUnit)
    {
        if (!runeDic.ContainsKey(runeUnit.runeID))
        {
            runeList.Add(runeUnit);
            runeDic.Add(runeUnit.runeID, runeUnit);
        }
    }
    /// <summary>
    /// Unknown ids are ignored. The instance found in runeDic is the one removed from runeList, so
    /// both collections lose the same object.
    /// </summary>
    public void DeleteRune(string id)
    {
        if (runeDic.ContainsKey(id))
        {
            RuneUnit runeUnit = runeDic[id];
            runeList.Remove(runeUnit);
            runeDic.Remove(id);
        }
    }
    public bool IsHaveRune(string id)
    {
        // A null or empty id is what an empty hero slot holds elsewhere here, and it is reported
        // as not owned without a dictionary lookup.
        if (string.IsNullOrEmpty(id)) { return false; }
        return runeDic.ContainsKey(id);
    }
    public RuneUnit GetRuneUnit(string id)
    {
        if (runeDic.ContainsKey(id))
            return runeDic[id];
        return null;
    }
    /// <summary>
    /// Rebuilds the shared freeRuneList from runes with state 0 and heroID 0, the same test
    /// isHaveFreeRune uses, then orders it with FreeRuneListSort. GetResolveRuneNum reads this
    /// cached list, so this must run first.
    /// </summary>
    public List<RuneUnit> GetFreeRuneList()
    {
        freeRuneList.Clear();
        for (int i = 0; i < runeList.Count; i++)
        {
            if (runeList[i].state == 0 && runeList[i].heroID == 0)
            {
                freeRuneList.Add(runeList[i]);
            }
        }
        freeRuneList.Sort(FreeRuneListSort);
        return freeRuneList;
    }

    /// <summary>
    /// Same filter as GetFreeRuneList, but it stops at the first match and leaves freeRuneList
    /// untouched.
    /// </summary>
    public bool isHaveFreeRune()
    {
        for (int i = 0; i < runeList.Count; i++)
        {
            if (runeList[i].state == 0 && runeList[i].heroID == 0)
            {
                return true;
            }
        }
        return false;
    }
    // 返回能分解的铭文数量
    public int GetResolveRuneNum(int quality)
    {
        // Works on freeRuneList as GetFreeRuneList last filled it, and also sets
        // resolveRunePropNum as a second result. A rune counts when its cfg.level is at or below
        // quality. For example, quality 2 with free runes of cfg.level 1, 2 and 3 counts two and
        // sums those two totalItemNum values.
        int resolveRuneCount = 0; resolveRunePropNum = 0;
        for (int i = 0; i < freeRuneList.Count; i++)
        {
            if (freeRuneList[i].state == 0)
            {
                JSCRuneUpgradeCfg upCfg = getRuneUp((int)freeRuneList[i].itemID, (int)freeRuneList[i].level);
                if (freeRuneList[i].cfg.level <= quality)
                {
                    resolveRunePropNum += upCfg.totalItemNum;
                    resolveRuneCount++;
                }
            }
        }
        return resolveRuneCount;
    }
    /// <summary>
    /// 通过道具ID及level得到铭文的强化信息
    /// </summary>
    /// <param name="itemID"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public JSCRuneUpgradeCfg getRuneUp(int itemID, int level)
    {
        // The upgrade config key packs the item id offset and the level. Item 3170002 at level 7
        // gives (2 × 1000) + 7 = 2007. Levels of 1000 or more would reach into the next item's
        // keys.
        int cishu = ((itemID - 3170000) * 1000) + level;
        return CfgMgr.Instance.GetRuneUpgradeCfg(cishu);
    }
    #endregion

    #region 红点
    public void RuneRedHint()
    {
        // While IsOpenMingGe(false) is false, the method returns without sending any notification.
        // Otherwise only the first hero in the list whose state is HERO_JIEDING is checked, and
        // that result is sent as NT_mingGe_keZhuangBei.
        bool isRedHint = false;
        if (!ALDAREX.GameDataMgr.functionData.IsOpenMingGe(false))
        {
            return;
        }
        List<HeroUnit> heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HERO_COUNTRY_ALL, false, false);
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].state == HERO_STATE.HERO_JIEDING)
            {
                isRedHint = RuneRedHint(heroList[i]);
                break;
            }
        }
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_mingGe_keZhuangBei, isRedHint);
    }
    public bool RuneRedHint(uint id)
    {
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
        return RuneRedHint(hero);  
    }
    public bool RuneRedHint(HeroUnit hero)
    {
        if (hero != null && hero.state == HERO_STATE.HERO_JIEDING)
        {
            // Tries toggles 0, 1 and 2. GetStartAndEnd(0) gives the empty range [0,0), so in
            // effect pages 1 and 2 are checked.
            for (int i = 0; i < 3; i++)
            {
                if (RuneRedHint(hero, i))
                {
                    return true;
                }
            }
        }
        return false;
    }
    public bool RuneRedHint(HeroUnit hero, int toggle)
    {
        // Walks the page's half-open slot range and passes each index on, because the slot check
        // reads the open level of slot index + 1.
        int[] tempInt = GetStartAndEnd(toggle);
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (RuneRedHint(hero.runeList[i], i))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Comparison for List.Sort with four tiers. Runes whose cfg.relationHeroID contains the
    /// selected hero's id come first, then the order follows cfg.level, then cfg.sort, then the
    /// rune's own level. Each tier passes b's value before a's, which reverses the direction of the
    /// comparison. A later tier is consulted only when the earlier one returns 0.
    /// </summary>
    private int FreeRuneListSort(RuneUnit a, RuneUnit b)
    {
        int ret = 0;
        // Turned into text so it can be matched against cfg.relationHeroID with Contains.
        string _curHeroId  = ALDAREX.GameDataMgr.heroData.CurSeleteHeroId.ToString();

        {
            int va = 0;
            int vb = 0;
            if (a.cfg.relationHeroID.Contains(_curHeroId))
            {
                va = 1;
            }
            else
            {
                va = 0;
            }
            if (b.cfg.relationHeroID.Contains(_curHeroId))
            {
                vb = 1;
            }
            else
            {
                vb = 0;
            }
            ret = JSUtil.CompareTo(vb, va);
            if (ret == 0)
            {
                ret = JSUtil.CompareTo(b.cfg.level, a.cfg.level);
                if (ret == 0)
                {
                    ret = JSUtil.CompareTo(b.cfg.sort, a.cfg.sort);
                    if (ret == 0)
                    {
                        ret = JSUtil.CompareTo(b.level, a.level);
                    }
                }
            }
        }
        return ret;
    }
    /// <summary>
    /// 铭文的红点提示
    /// </summary>
    /// <param name="id"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool RuneRedHint(string id, int index)
    {
        // First case: an empty slot whose rune config for index + 1 has an openlevel at or below
        // the player level lights up if any free rune exists to fill it.
        if (string.IsNullOrEmpty(id) && CfgMgr.Instance.GetRuneCfg(index + 1).openlevel <= (int)ALDAREX.GameDataMgr.playerData.Level)
        {
            if (isHaveFreeRune())
            {
                return true;
            }
        }
        // Second case: an owned rune below its maxlevel lights up when the player holds
        // costItemNum minus the rune's value of runePropID. For example, costItemNum 50 and value
        // 20 need 30.
        if (IsHaveRune(id))
        {
            RuneUnit runeUnit = GetRuneUnit(id);
            JSCRuneUpgradeCfg upCfg = ALDAREX.GameDataMgr.mingGeData.getRuneUp((int)runeUnit.itemID, (int)runeUnit.level);
            if (runeUnit.level < upCfg.maxlevel)
            {
                return ALDAREX.GameDataMgr.propData.IshavePropByNum(runePropID, upCfg.costItemNum - (int)runeUnit.value);
            }
        }
        return false;
    }
    /// <summary>
    /// 获取铭文起始位置
    /// </summary>
    /// <returns></returns>
    public int[] GetStartAndEnd(int toggle)
    {
        // Maps pages 1 to 4 onto the half-open slot index ranges [0,4), [4,9), [9,15) and [15,21),
        // 21 slots in all. Any other value leaves both entries 0, an empty range, so loops over it
        // do nothing.
        int[] tempInt = new int[2];
        if (toggle == 1)
        {
            tempInt[0] = 0;
            tempInt[1] = 4;
        }
        else if (toggle == 2)
        {
            tempInt[0] = 4;
            tempInt[1] = 9;
        }
        else if (toggle == 3)
        {
            tempInt[0] = 9;
            tempInt[1] = 15;
        }
        else if (toggle == 4)
        {
            tempInt[0] = 15;
            tempInt[1] = 21;
        }
        return tempInt;
    }
    /// <summary>
    /// 获取选择的toggle索引
    /// </summary>
    /// <param name="locationID"></param>
    /// <returns></returns>
    public int GetToggleIndex(int locationID)
    {
        // Inverse of GetStartAndEnd for 1-based slot numbers: 1–4 is page 1, 5–9 page 2, 10–15
        // page 3 and 16–21 page 4. For example, slot 10 (index 9) gives page 3. Zero and negative
        // values fall into page 1, and anything above 21 gives 0.
        if (locationID <= 4)
        {
            return 1;
        }
        else if (locationID <= 9)
        {
            return 2;
        }
        else if (locationID <= 15)
        {
            return 3;
        }
        else if (locationID <= 21)
        {
            return 4;
        }
        return 0;
    }
    /// <summary>
    /// 设置之前的属性
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="locationID"></param>
    public void SetBeforeAttDic(uint heroID, int locationID)
    {
        // Resolves the hero and the page that holds locationID, then delegates. SetCurAttDic below
        // does the same for the after snapshot.
        SetBeforeAttDic(ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID), GetToggleIndex(locationID));
    }
    public void SetCurAttDic(uint heroID, int locationID)
    {
        SetCurAttDic(ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID), GetToggleIndex(locationID));
    }
    /// <summary>
    /// 设置之前的属性
    /// </summary>
    /// <param name="hero"></param>
    /// <param name="toggleIndex"></param>
    public void SetBeforeAttDic(HeroUnit hero, int toggleIndex)
    {
        // Clearing first makes this a fresh snapshot of a single page. Each non-empty slot's rune
        // then adds its upgrade attributes through SetRuneAttDic.
        beforeAttDic.Clear();
        int[] tempInt = GetStartAndEnd(toggleIndex);
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (!string.IsNullOrEmpty(hero.runeList[i]))
            {
                RuneUnit runeUnit = GetRuneUnit(hero.runeList[i]);
                SetRuneAttDic(runeUnit, beforeAttDic);
            }
        }
    }
    public void SetCurAttDic(HeroUnit hero, int toggleIndex)
    {
        // Same as SetBeforeAttDic but fills curAttDic. Taking this snapshot after the change lets
        // GetAttStrList compare the two.
        curAttDic.Clear();
        int[] tempInt = GetStartAndEnd(toggleIndex);
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (!string.IsNullOrEmpty(hero.runeList[i]))
            {
                RuneUnit runeUnit = GetRuneUnit(hero.runeList[i]);
                SetRuneAttDic(runeUnit, curAttDic);
            }
        }
    }
    /// <summary>
    /// 获取属性
    /// </summary>
    /// <returns></returns>
    public List<string> GetAttStrList()
    {
        // Takes the union of keys from both snapshots, treats a missing key as 0 and keeps only
        // nonzero differences. Before {atk:10} and current {atk:15, def:5} give atk +5 and def +5,
        // while a key at 10 in both is left out.
        List<string> changes = new List<string>();
        Dictionary<string, int> newDic = new Dictionary<string, int>();
        var beforeEnumerator = beforeAttDic.GetEnumerator();
        var currentEnumerator = curAttDic.GetEnumerator();
        while (beforeEnumerator.MoveNext())
        {
            if (!newDic.ContainsKey(beforeEnumerator.Current.Key))
            {
                newDic.Add(beforeEnumerator.Current.Key, 0);
            }
        }
        beforeEnumerator.Dispose();
        while (currentEnumerator.MoveNext())
        {
            if (!newDic.ContainsKey(currentEnumerator.Current.Key))
            {
                newDic.Add(currentEnumerator.Current.Key, 0);
            }
        }
        currentEnumerator.Dispose();
        var keyEnumerator = newDic.GetEnumerator();
        while (keyEnumerator.MoveNext())
        {
            int beforeValue = 0;
            int curValue = 0;
            if (beforeAttDic.ContainsKey(keyEnumerator.Current.Key))
            {
                beforeValue = beforeAttDic[keyEnumerator.Current.Key];
            }
            if (curAttDic.ContainsKey(keyEnumerator.Current.Key))
            {
                curValue = curAttDic[keyEnumerator.Current.Key];
            }
            if (curValue - beforeValue != 0)
            {
                changes.Add(JSUtil.AddAttribute(keyEnumerator.Current.Key, curValue - beforeValue));
            }
        }
        keyEnumerator.Dispose();
        return changes;
    }
    /// <summary>
    /// 设置铭文的属性
    /// </summary>
    /// <param name="rune"></param>
    /// <param name="dic"></param>
    public void SetRuneAttDic(RuneUnit rune, Dictionary<string, int> dic)
    {
        // Adds up to three attribute pairs from the rune's upgrade config and skips pairs whose
        // key is empty. Repeated keys accumulate, so two runes giving attack 10 and 15 leave 25.
        JSCRuneUpgradeCfg cfg = rune.upCfg;
        if (!string.IsNullOrEmpty(cfg.attKey_1))
        {
            if (dic.ContainsKey(cfg.attKey_1))
            {
                dic[cfg.attKey_1] += cfg.attValue_1;
            }
            else
            {
                dic.Add(cfg.attKey_1, cfg.attValue_1);
            }
        }
        if (!string.IsNullOrEmpty(cfg.attKey_2))
        {
            if (dic.ContainsKey(cfg.attKey_2))
            {
                dic[cfg.attKey_2] += cfg.attValue_2;
            }
            else
            {
                dic.Add(cfg.attKey_2, cfg.attValue_2);
            }
        }
        if (!string.IsNullOrEmpty(cfg.attKey_3))
        {
            if (dic.ContainsKey(cfg.attKey_3))
            {
                dic[cfg.attKey_3] += cfg.attValue_3;
            }
            else
            {
                dic.Add(cfg.attKey_3, cfg.attValue_3);
            }
        }
    }
    /// <summary>
    /// 获取英雄全部的铭文加成属性
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<RuneAddAttribute> GetRuneAddAttribute(uint heroID)
    {
        List<RuneAddAttribute> ls = new List<RuneAddAttribute>();

        // Clearing first keeps totals from an earlier call out of this one.
        runeAllAttDic.Clear();

        // Reads the slots of the currently selected hero across all pages, not only dangQianYe.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        for (int i = 0; i < hero.runeList.Length; i++)
        {
            if (!string.IsNullOrEmpty(hero.runeList[i]))
            {
                RuneUnit runeUnit = GetRuneUnit(hero.runeList[i]);
                SetRuneAttDic(runeUnit, runeAllAttDic);
            }
        }
        var en = runeAllAttDic.GetEnumerator();
        while (en.MoveNext())
        {
            RuneAddAttribute raa = new RuneAddAttribute();
            raa.key = en.Current.Key;
            raa.value = en.Current.Value;
            // Each entry is marked as a flat value. When shiLiData exists, MinggeProAdd may adjust
            // the value before it is returned.
            raa.isPer = false;
            if (ALDAREX.GameDataMgr.shiLiData != null)
                raa.value = ALDAREX.GameDataMgr.shiLiData.MinggeProAdd(raa.key, raa.value);
            ls.Add(raa);
        }
        return ls;
    }
    /// <summary>
    /// 获得该英雄可装备的点(0为不能    装备   ，其他不为0的值为铭文的点数)
    /// </summary>
    /// <param name="heroId"></param>
    /// <returns></returns>
    public int GetHeroCanEquipRunePoint(uint heroId)
    {
        // Returns the 1-based number of the first empty slot on the current page whose openlevel
        // the player has reached. On page 2, with indexes 4 and 5 filled and index 6 empty and
        // unlocked, the result is 7. 0 means no slot is available.
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        int[] tempInt = GetStartAndEnd(dangQianYe);
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (string.IsNullOrEmpty(heroUnit.runeList[i]) && CfgMgr.Instance.GetRuneCfg(i + 1).openlevel <= (int)ALDAREX.GameDataMgr.playerData.Level)
            {
                return i + 1;
            }
        }
        return 0;
    }
    /// <summary>
    /// 通过runeuuid 得到英雄已装备铭的种类点(0为不能装备   ，其他不为0的值为铭文的点数)
    /// </summary>
    /// <param name="_runeID"></param>
    /// <returns></returns>
    public int GetRuneSameTypePoint(string _runeID)
    {
        // Finds the first slot on the current page whose rune shares the given rune's cfg.sort and
        // returns its 1-based number. It returns 0 when no slot matches or no hero is selected.
        RuneUnit runeUnit = GetRuneUnit(_runeID);
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        if(heroUnit == null)
        {
            return 0;
        }
        int[] tempInt = GetStartAndEnd(dangQianYe);
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (!string.IsNullOrEmpty(heroUnit.runeList[i]))
            {
                RuneUnit rUnit = GetRuneUnit(heroUnit.runeList[i]);
                if (rUnit.cfg.sort == runeUnit.cfg.sort)
                {
                    return i + 1;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// 得到已结装备铭文列表（能自动穿戴的  用来算战力的）
    /// </summary>
    /// <returns></returns>
    public List<RuneUnit> getYiJieZhuangBei()
    {
        // Starts from the sorted candidate list and keeps only the first rune of each item-config
        // sort, so the best-ranked rune per sort survives. The first candidate is added by the
        // Count check; the inner loop then finds it, so it is not added twice.
        getZhuangBei();
        List<RuneUnit> ls = new List<RuneUnit>();
        for (int i = 0; i < yiJieZhuangBeiList.Count; i++)
        {
            JSCItemCfg cfgI = CfgMgr.Instance.GetItemCfg((int)yiJieZhuangBeiList[i].itemID);
            if (ls.Count <= 0)
            {
                ls.Add(yiJieZhuangBeiList[i]);
            }
            bool isAdd = true;
            for (int j = 0; j < ls.Count; j++)
            {
                JSCItemCfg cfgJ = CfgMgr.Instance.GetItemCfg((int)ls[j].itemID);
                if (cfgJ.sort == cfgI.sort)
                {
                    isAdd = false;
                }
            }
            if (isAdd)
            {
                ls.Add(yiJieZhuangBeiList[i]);
            }
        }
        return ls;
    }
    private void getZhuangBei()
    {
        yiJieZhuangBeiList.Clear();
        // Candidates belong to the selected hero or to no hero. The accepted state ranges per
        // page, 1–4, 5–9, 10–15 and 16–21, line up with GetToggleIndex's slot numbers. State 0 is
        // accepted on every page, since page 1's state < 5 covers it too. The result is ordered
        // with FreeRuneListSort.
        if (dangQianYe == 1)
        {
            foreach (RuneUnit unit in runeList)
            {
                if (unit.state < 5)
                {
                    if (unit.heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId || unit.heroID == 0)
                    {
                        yiJieZhuangBeiList.Add(unit);
                    }
                }
            }
        }
        else if (dangQianYe == 2)
        {
            foreach (RuneUnit unit in runeList)
            {
                if (unit.heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId || unit.heroID == 0)
                {
                    if ((unit.state > 4 && unit.state < 10) || unit.state == 0)
                    {
                        yiJieZhuangBeiList.Add(unit);
                    }
                }
            }
        }
        else if (dangQianYe == 3)
        {
            foreach (RuneUnit unit in runeList)
            {
                if (unit.heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId || unit.heroID == 0)
                {
                    if ((unit.state > 9 && unit.state < 16) || unit.state == 0)
                    {
                        yiJieZhuangBeiList.Add(unit);
                    }
                }
            }
        }
        else if (dangQianYe == 4)
        {
            foreach (RuneUnit unit in runeList)
            {
                if (unit.heroID == ALDAREX.GameDataMgr.heroData.CurSeleteHeroId || unit.heroID == 0)
                {
                    if ((unit.state > 15 && unit.state < 22) || unit.state == 0)
                    {
                        yiJieZhuangBeiList.Add(unit);
                    }
                }
            }
        }
        yiJieZhuangBeiList.Sort(FreeRuneListSort);
    }
    //一键卸下
    public object[] GetHeroCanLifeUninstall(uint heroId)
    {
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        int[] tempInt = GetStartAndEnd(dangQianYe);
        // Collects the 1-based numbers of occupied slots on the current page as boxed ints. It
        // returns null, not an empty array, when that page has nothing equipped.
        List<object> runeListLocation = new List<object>();
        runeListLocation.Clear();
        for (int i = tempInt[0]; i < tempInt[1]; i++)
        {
            if (!string.IsNullOrEmpty(heroUnit.runeList[i]))
            {
                runeListLocation.Add((i + 1));
            }
        }
        if (runeListLocation.Count > 0)
        {
            return runeListLocation.ToArray();
        }
        return null;
    }
    #endregion
}

/// <summary>
/// 铭文属性加成数据
/// </summary>
public class RuneAddAttribute
{
    /// <summary>
    /// 描述（加的属性）
    /// </summary>
    public string key;
    /// <summary>
    /// 加的属性值
    /// </summary>
    public int value;
    /// <summary>
    /// 是不是百分比加成
    /// </summary>
    public bool isPer;
}
