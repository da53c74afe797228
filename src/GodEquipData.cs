/*
 * Holds the client-side state of the god-equipment system: owned equipment units keyed by ID, item
 * costs read from config once in the constructor, and the gem slot layout for each tab.
 * InitGemType must run before any tab lookup, because ResetTabToPos, GetTabOpenStarLevel and
 * isCanEquipGems all search GodGemsUnitList. GetNowTabGemList rebuilds the shared tabToPosList for
 * one tab and then reads slot item IDs from a unit's position dictionary. The gem attribute,
 * special-gem and equip-check methods build on that list. Preview groups are built on first
 * request and kept in previewList until it is cleared.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 神装
/// </summary>
public class GodEquipData
{
    //神装宝石段位经验上限
    public static int equipGemMaxlv = 10;    

    /// <summary>
    /// 宜扩的代码部分
    /// 神装神铸所需的道具
    /// 如果进阶所需道具有变化，修改这个要需要的 【道具ID，和道具个数】
    /// </summary>
    public uint[] strengthNeedProp = new uint[4] { 3180001, 3180002, 3180003, 3180004 };
    /// <summary>
    /// Filled in the constructor for indices 0 to 2. refineNeedPropNum holds the matching counts at
    /// the same index.
    /// </summary>
    public int[] refineNeedProp;
    /// <summary>
    /// 宜扩的代码部分
    /// 神装神铸所需的道具
    /// 如果进阶所需道具有变化，修改这个要需要的 【道具ID，和道具个数】
    /// </summary>
    public int[] refineNeedPropNum;
    public int curGodEquipID;//玩家当前携带的神装id    

    public int[] strengthNeedPropNum = new int[4];//神装强化所需的道具数量
    
    public bool isExchane;
    /// <summary>
    /// Null means not built yet. GetRefineAttStr fills it once and then reuses it.
    /// </summary>
    public string[] refineAttStr;
    public int refineAttAllMax;
    /// <summary>
    /// Filled by SetPreviewProp. GetPreViewList treats an empty list as not built.
    /// </summary>
    public List<CommonPreviewUnit> previewList;

    //神装神铸系统最大等级
    public int maxStrengthLv { get { return (int)MaxLevelData.playerMaxlevel*2; } }
    //特殊宝石开启等级
    public int specialGemOpenLv { get { return CfgMgr.Instance.GetAllConfigCfg(1326).int_value; } }
    //神装宝石最大页签数
    public int maxTabNum { get { return CfgMgr.Instance.GetAllConfigCfg(1327).int_value; } }
    //神装星级最大等级
    public int maxStarLv { get { return CfgMgr.Instance.GetAllConfigCfg(1328).int_value; } }
    //神装进阶最大等级
    public int maxAdvacneLv { get { return CfgMgr.Instance.GetAllConfigCfg(1329).int_value; } }


    /// <summary>
    /// AddGodEquipUnit keeps this list and godEquipUnitDic in step. Within this class the list is
    /// read only by Reset, which walks the units in insertion order.
    /// </summary>
    private List<GodEquipUnit> godEquipUnitList = new List<GodEquipUnit>();//arg 持有的神装列表

    /// <summary>
    /// Used for lookups by equipment ID. It holds the same units as godEquipUnitList.
    /// </summary>
    private Dictionary<int, GodEquipUnit> godEquipUnitDic = new Dictionary<int, GodEquipUnit>();

    /// <summary>
    /// 神装宝石装备进阶开启关系表
    /// </summary>
    public List<GodGemsUnit> GodGemsUnitList;
    public GOD_GEMSTONE_TYPE CurSeleteGemstoneType;//当前挑选的宝石类型
    public int CurSeleteGemstoneID;
    public int CurSeleteGemstonePos;//当前挑选宝石所在位置的index
    public int nowGemsIDType;  //当前分类  1:冰属性，2：水属性， 3：火属性，4：土属性

    public int nowGemsTab = 1;      //当前选择的宝石套装

    /// <summary>
    /// 为了 EquipGemPackger  能有位置显示出来，生产出来的菱形表格
    /// </summary>
    public List<int> tabToPosList;
    
    /// <summary>
    /// Reads the soul and item config tables here, so those tables must be loaded before the object
    /// is created.
    /// </summary>
    public GodEquipData()
    {
        refineNeedProp = new int[3];
        refineNeedPropNum = new int[3];

        tabToPosList = new List<int>();
        GodGemsUnitList = new List<GodGemsUnit> ();
        previewList = new List<CommonPreviewUnit>();

        // Soul configs 1001, 2001 and 3001 supply the cost item and count for refine indices 0, 1
        // and 2.
        JSCHeavenWeaponSoulCfg godSoul = CfgMgr.Instance.GetHeavenWeaponSoulCfg(1001);
        refineNeedProp[0] = godSoul.cost_item_id;
        refineNeedPropNum[0] = godSoul.cost_item_num;
        godSoul = CfgMgr.Instance.GetHeavenWeaponSoulCfg(2001);
        refineNeedProp[1] = godSoul.cost_item_id;
        refineNeedPropNum[1] = godSoul.cost_item_num;
        godSoul = CfgMgr.Instance.GetHeavenWeaponSoulCfg(3001);
        refineNeedProp[2] = godSoul.cost_item_id;
        refineNeedPropNum[2] = godSoul.cost_item_num;
        godSoul = null;

        // Each strength item's count is the add_value of its own item config. The uint ID is cast
        // to int for the lookup.
        for (int i = 0; i < strengthNeedProp.Length; i++)
        {
            strengthNeedPropNum[i] = CfgMgr.Instance.GetItemCfg((int)strengthNeedProp[i]).add_value;
        }
    }

    /// <summary>
    /// Returns null instead of throwing when no unit is registered under this ID.
    /// </summary>
    public GodEquipUnit GetGodEquipUnit(int id)
    {
        if (godEquipUnitDic.ContainsKey(id))
        {
            return godEquipUnitDic[id];
        }
        return null;
    }

    /// <summary>
    /// GodEquipData.GetGodEquipUnitByHeroID 根据英雄ID获取属于该英雄的神装Unit
    /// </summary>
    /// <returns>The god equip unit by hero I.</returns>
    /// <param name="id">Identifier.</param>
    public GodEquipUnit GetGodEquipUnitByHeroID(uint id)
    {
        // Equipment IDs are the hero ID plus 3190000, so hero 5 maps to key 3190005. The
        // awaken-skill and star-buff methods below all go through this lookup.
        if (godEquipUnitDic.ContainsKey((int)id + 3190000))
        {
            return godEquipUnitDic[(int)id + 3190000];
        }
        return null;
    }

    /// <summary>
    /// A duplicate ID is ignored and the first unit added for it stays. This keeps the list and the
    /// dictionary the same size.
    /// </summary>
    public void AddGodEquipUnit(GodEquipUnit unit)
    {
        if (!godEquipUnitDic.ContainsKey(unit.id))
        {
            godEquipUnitDic.Add(unit.id, unit);
            godEquipUnitList.Add(unit);
        }
    }
    /// <summary>
    /// 获取觉醒技能
    /// </summary>
    /// <returns>The equip awaken skill.</returns>
    /// <param name="id">Identifier.</param>
    public List<int> GodEquipAwakenSkill(uint id)
    {
        GodEquipUnit godEquipUnit = GetGodEquipUnitByHeroID(id);
        List<int> awaSkills = new List<int>();
        if (godEquipUnit != null)
        {
            int skillID = 0;


            // Awaken config IDs are the equipment ID times 100 plus the level, for levels 1 to
            // awakenLv. Equipment 3190005 at awakenLv 2 reads 319000501 and 319000502. Zero skill
            // IDs are dropped, so the list can be shorter than awakenLv; a missing unit gives an
            // empty list.
            for (int i = 0; i < godEquipUnit.awakenLv; i++)
            {
                skillID = CfgMgr.Instance.GetHeavenWeaponAwakenCfg(godEquipUnit.id * 100 + i + 1).skill_id;
                if (skillID != 0)
                {
                    awaSkills.Add(skillID);
                }
            }
        }
        return awaSkills;
    }

    /// <summary>
    /// 获取升级技能
    /// </summary>
    /// <returns>The equip awaken skill.</returns>
    /// <param name="id">Identifier.</param>
    public List<int> GodEquipAwakenSkillGradeIDs(uint id)
    {
        GodEquipUnit godEquipUnit = GetGodEquipUnitByHeroID(id);
        List<int> awaSkillsGradeID = new List<int>();
        if (godEquipUnit != null)
        {
            int skillID = 0;
            // Walks the same awaken config rows as GodEquipAwakenSkill but collects
            // awaken_skillupgrade instead of skill_id.
            for (int i = 0; i < godEquipUnit.awakenLv; i++)
            {
                skillID = CfgMgr.Instance.GetHeavenWeaponAwakenCfg(godEquipUnit.id * 100 + i + 1).awaken_skillupgrade;
                if (skillID != 0)
                {
                    awaSkillsGradeID.Add(skillID);
                }
            }
        }
        return awaSkillsGradeID;
    }

    /// <summary>
    /// 获取带 升星BuffID的列表
    /// </summary>
    /// <returns></returns>
    public List<int> GodEquipUpStarBuffID(uint id)
    {
        GodEquipUnit godEquipUnit = GetGodEquipUnitByHeroID(id);
        List<int> awaSkillsGradeID = new List<int>();
        if (godEquipUnit != null)
        {
            int skillID = 0;
            // Star config IDs start at 1002 and do not depend on the equipment ID, so starLv 3
            // reads 1002, 1003 and 1004. Zero buff IDs are skipped.
            for (int i = 0; i < (godEquipUnit.starLv) ; i++)
            {
                skillID = CfgMgr.Instance.GetHeavenWeaponStarCfg(1002 + i).buff_id;
                if (skillID != 0)
                {
                    awaSkillsGradeID.Add(skillID);
                }
            }
        }
        return awaSkillsGradeID;
    }

    public string[] GetRefineAttStr()
    {
        // Built once from soul configs 3001 to 3012. Later calls return the same array instance,
        // so a caller that edits it changes the cache.
        if (refineAttStr == null)
        {
            refineAttStr = new string[12];
            for (int i = 0; i < 12; i++)
            {
                JSCHeavenWeaponSoulCfg informationCfg = CfgMgr.Instance.GetHeavenWeaponSoulCfg(3000 + (i + 1));
                refineAttStr[i] = JSUtil.GetAttributeName(informationCfg.attribute);
            }
        }
        return refineAttStr;
    }

    /// <summary>
    /// 设置精练属性说明
    /// </summary>
    public void SetPreviewProp()
    {
        // Rebuilds the five groups from scratch on every call.
        previewList.Clear();
        // One preview group per gem type. All groups share orange quality and differ only in their
        // UI string and their items.
        CommonPreviewUnit unitZero = new CommonPreviewUnit();
        {
            unitZero.tipsLevel = PROP_QUATILY.ORANGE;
            unitZero.tipsStr = JSUtil.FormatUIString(60266);
            unitZero.isLookName = true;
        }
        CommonPreviewUnit unitOne = new CommonPreviewUnit();
        {
            unitOne.tipsLevel = PROP_QUATILY.ORANGE;
            unitOne.tipsStr = JSUtil.FormatUIString(60267);
            unitOne.isLookName = true;
        }
        CommonPreviewUnit unitTwo = new CommonPreviewUnit();
        {
            unitTwo.tipsLevel = PROP_QUATILY.ORANGE;
            unitTwo.tipsStr =  JSUtil.FormatUIString(60268);
            unitTwo.isLookName = true;
        }
        CommonPreviewUnit unitThree = new CommonPreviewUnit();
        {
            unitThree.tipsLevel = PROP_QUATILY.ORANGE;
            unitThree.tipsStr = JSUtil.FormatUIString(60269);
            unitThree.isLookName = true;
        }
        CommonPreviewUnit unitFour = new CommonPreviewUnit();
        {
            unitFour.tipsLevel = PROP_QUATILY.ORANGE;
            unitFour.tipsStr = JSUtil.FormatUIString(500134);
            unitFour.isLookName = true;
        }


        // Each gem config goes into the group for its type. Configs of any other type are left out
        // of the preview.
        Dictionary<int, JSCEquipGemCfg>.Enumerator dices = CfgMgr.Instance.GetEquipGemCfgDic().GetEnumerator();
        while (dices.MoveNext())
        {
            JSCEquipGemCfg itemCfg = dices.Current.Value;
            if (dices.Current.Value.type == (int)GOD_GEMS_TYPE.LIGHTNING)
            {
                Items item = new Items((uint)itemCfg.id, 0);
                unitZero.propItems.Add(item);
            }
            else if (dices.Current.Value.type == (int)GOD_GEMS_TYPE.WATER)
            {
                Items item = new Items((uint)itemCfg.id, 0);
                unitOne.propItems.Add(item);
            }
            else if (dices.Current.Value.type == (int)GOD_GEMS_TYPE.FIRE)
            {
                Items item = new Items((uint)itemCfg.id, 0);
                unitTwo.propItems.Add(item);
            }
            else if (dices.Current.Value.type == (int)GOD_GEMS_TYPE.EARTH)
            {
                Items item = new Items((uint)itemCfg.id, 0);
                unitThree.propItems.Add(item);
            }
            else if (dices.Current.Value.type == (int)GOD_GEMS_TYPE.LIGHT)
            {
                Items item = new Items((uint)itemCfg.id, 0);
                unitFour.propItems.Add(item);
            }
        }
        // SortLevel passes the two IDs to JSUtil.CompareTo in swapped order, which reverses the
        // order that comparison alone would give.
        unitZero.propItems.Sort(SortLevel);
        unitOne.propItems.Sort(SortLevel);
        unitTwo.propItems.Sort(SortLevel);
        unitThree.propItems.Sort(SortLevel);
        unitFour.propItems.Sort(SortLevel);

        // The LIGHT group goes first, then lightning, water, fire and earth.
        previewList.Add(unitFour);
        previewList.Add(unitZero);
        previewList.Add(unitOne);
        previewList.Add(unitTwo);
        previewList.Add(unitThree);
    }

    /// <summary>
    /// Returns a new list, so callers can reorder or remove entries without touching previewList.
    /// The unit objects themselves are shared.
    /// </summary>
    public List<CommonPreviewUnit> GetPreViewList()
    {
        if (previewList.Count == 0)
        {
            SetPreviewProp();
        }
        List<CommonPreviewUnit> upList = new List<CommonPreviewUnit>();
        for (int i = 0; i < previewList.Count; i++)
        {
            upList.Add(previewList[i]);
        }
        return upList;
    }


    /// <summary>
    /// Builds one GodGemsUnit for each gem-slot config row and sorts the list by position. Calling
    /// it again rebuilds the list from scratch.
    /// </summary>
    public void InitGemType()
    {
        GodGemsUnitList.Clear();
        Dictionary<int,JSCHeavenWeaponEquipGemCfg>.Enumerator dics = CfgMgr.Instance.GetHeavenWeaponEquipGemCfgDic().GetEnumerator();
        while(dics.MoveNext())
        {
            GodGemsUnit unit = new GodGemsUnit();
            unit.cfgID = dics.Current.Value.id;
            unit.gemsTab = dics.Current.Value.number;
            unit.gemsType = dics.Current.Value.equip_gem_type;
            unit.openStarLV = dics.Current.Value.limit_star_level;
            unit.gemsPos= dics.Current.Value.position;
            GodGemsUnitList.Add(unit);
        }
        dics.Dispose();
        GodGemsUnitList.Sort(SortGemUnit);
    }
    /// <summary>
    /// 获取套装每种属性：
    /// </summary>
    /// <returns></returns>
    public string GetGemMasterAtt(int lv , int index)
    {
        string replaceStr = "";
        // Level 0 returns a fixed UI string instead of a suit attribute.
        if (lv == 0)
        {
            replaceStr = JSUtil.FormatUIString(33);
            return replaceStr;
        }

        // Suit config IDs are 7000 plus the level, so level 3 reads suit 7003.
        int suitLv = 7000 + lv;
        JSCSuitCfg suitCfg = CfgMgr.Instance.GetSuitCfg(suitLv);
        EquipAtt att = null;
        // index chooses one of the four attribute column sets, 1 to 4.
        switch (index)
        {
            case 1:
                att = new EquipAtt(suitCfg.addattitude_1, suitCfg.addvalue_1, suitCfg.valuePer_1);
                break;

            case 2:
                att = new EquipAtt(suitCfg.addattitude_2, suitCfg.addvalue_2, suitCfg.valuePer_2);
                break;

            case 3:
                att = new EquipAtt(suitCfg.addattitude_3, suitCfg.addvalue_3, suitCfg.valuePer_3);
                break;

            case 4:
                att = new EquipAtt(suitCfg.addattitude_4, suitCfg.addvalue_4, suitCfg.valuePer_4);
                break;
        }
        // Returns the key, a plus sign and the value with trailing spaces when the value parses
        // above zero. Otherwise it returns null, which callers must handle.
        if (int.Parse(att.value) > 0)
        {
            replaceStr = att.key + "+" + att.value + "   ";
        }
        else
        {
            replaceStr = null;
        }
       
        return replaceStr;
    }

    /// <summary>
    /// 獲取宝石属性
    /// </summary>
    /// <returns></returns>
    public List<EquipAtt> GetGemstoneAtt(GodEquipUnit unit, int tab)
    {
        // Sums attributes across every gem in the tab, grouped by key. The first EquipAtt seen for
        // a key is stored, and each later gem adds to its fValue and rewrites its value text.
        List<EquipAtt> gemAttList = new List<EquipAtt>();
        Dictionary<string, EquipAtt> attDic = new Dictionary<string, EquipAtt>();
        List<int> gemIDList = GetNowTabGemList(unit,tab);
        // A tab with no socketed gems returns an empty list.
        if (gemIDList.Count <= 0)
        {
            return gemAttList;
        }
        for (int i = 0; i<gemIDList.Count;i++)
        {
            if (gemIDList[i] > 0)
            {
                GemstoneUnit gem = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)gemIDList[i]);
               List<EquipAtt> attList = gem.GetGamstoneAtt();
                for (int p = 0; p < attList.Count; p++)
                {
                    if (attDic.ContainsKey(attList[p].key))
                    {
                        attDic[attList[p].key].fValue += attList[p].fValue;
                        attDic[attList[p].key].value = attDic[attList[p].key].fValue.ToString();
                    }
                    else
                    {
                        attDic.Add(attList[p].key, attList[p]);
                    }
                }
            }
        }
        // The output order follows the dictionary's enumeration order.
        Dictionary<string, EquipAtt>.Enumerator vars = attDic.GetEnumerator();
        while (vars.MoveNext())
        {
            gemAttList.Add(vars.Current.Value);
        }
        return gemAttList;
    }

    /// <summary>
    /// 获取 特殊宝石 ID
    /// </summary>
    /// <returns></returns>
    public int GetSpecialPropId(GodEquipUnit unit,int tab)
    {
        // Returns the ID of the first gem in the tab whose gem config type is 5, or -1 when there
        // is none.
        List<int> gemIDList = new List<int>();
        gemIDList = GetNowTabGemList(unit, tab);

        for (int i = 0; i < gemIDList.Count; ++i)
        {
            GemstoneUnit gem = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)gemIDList[i]);
            if (gem.gemCfg.type == 5)
                return (int)gem.id;
        }
        return -1;
    }


    public List<int> GetNowTabGemList(GodEquipUnit unit,int tab)
    {
        // Rewrites the shared tabToPosList for this tab. Later calls such as JudgeCanEquipGem read
        // the list as left here.
        ResetTabToPos(tab);

        List<int> gemIDList = new List<int>();
        for (int i =0; i < tabToPosList.Count;i++)
        {
            // Keeps only positive item IDs, so zero and negative slots are dropped. Every position
            // in the tab must exist as a key in gemPosItemIdDic, or the indexer throws.
            if(unit.gemPosItemIdDic[tabToPosList[i]]> 0)
            {
                gemIDList.Add(unit.gemPosItemIdDic[tabToPosList[i]]);
            }
        }
        
        return gemIDList;
    }

    public int GetTabOpenStarLevel(int tab)
    {
        // Takes the first unit for the tab, which is its lowest position after InitGemType's sort.
        // If the tab is not found, for example because InitGemType has not run, it logs an error
        // and returns 0.
        GodGemsUnit unit = GodGemsUnitList.Find((GodGemsUnit value) => 
        {
            return tab == value.gemsTab;
        });
        if(unit !=null)
        {
            return unit.openStarLV;
        }
        EDebug.LogError("GodGemsUnitList，初始化失败，未找到所需数据");
        return 0;

    }

    /// <summary>
    /// 更新当前页签中存入的位置信息
    /// </summary>
    /// <param name="tab"></param>
    public void ResetTabToPos(int tab)
    {
        // Positions come out in ascending order because GodGemsUnitList is sorted by position.
        tabToPosList.Clear();       

        for (int i = 0; i < GodGemsUnitList.Count; ++i)
        {
            if (tab == GodGemsUnitList[i].gemsTab)
            {
                tabToPosList.Add(GodGemsUnitList[i].gemsPos);
            }
        }
    }


    /// <summary>
    /// 按照神装的品质去改变 最大段位限制
    /// </summary>
    /// <param name="godEquipUnit"></param>
    /// <returns></returns>
    public int MaxlvDuanWei(GodEquipUnit godEquipUnit)
    {
        // Quality below 7 returns 0. Otherwise suit rows 7010 down to 7001 are checked from the
        // top, and the result is the first level whose suitlv allGemsLvMax reaches. If it reaches
        // row 7008 but not 7010 or 7009, then i is 2 and the result is 8. Reaching none gives 0.
        int suitID = 0;
        if (godEquipUnit.quatily >= 7) suitID = 7010;
        if (suitID == 0) return 0;
        for (int i = 0; i < GodEquipData.equipGemMaxlv; i++)
        {
            if (godEquipUnit.allGemsLvMax >= CfgMgr.Instance.GetSuitCfg(suitID - i).suitlv)
            {
                return GodEquipData.equipGemMaxlv - i;
            }
        }
        return 0;
    }

    /// <summary>
    /// 先根据装备的净品相级获取配置全表
    /// </summary>
    /// <param name="godEquipUnit"></param>
    /// <param name="curLine"></param>
    /// <returns></returns>
    public int maxlvAtEquipQuatily(GodEquipUnit godEquipUnit,int curLine)
    {
        // At quality 7 or above this returns the suitlv of row 7000 plus curLine, so curLine 4
        // reads row 7004. Lower quality returns 0.
        int suitID = 0;
        if (godEquipUnit.quatily >= 7) suitID = 7000;
        if (suitID == 0) return 0;
        return CfgMgr.Instance.GetSuitCfg(suitID + curLine).suitlv;
    }


    /// <summary>
    /// 是否满足展开特殊宝石的条件
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public bool JudgeCanEquipGem(GodEquipUnit unit)
    {
        // Reads tabToPosList as the last ResetTabToPos or GetNowTabGemList call left it, so that
        // call must have been for the tab in question. The loop stops before the last position.
        // Every earlier slot must hold a gem whose level is at least specialGemOpenLv.
        for (int i = 0; i < tabToPosList.Count - 1; i++)
        {
            int thisGemId = unit.gemPosItemIdDic[tabToPosList[i]];
            if (thisGemId <= 0)
            {
                return false;
            }
            if (thisGemId > 0 )
            {
                GemstoneUnit gem = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)thisGemId);
                if (gem.gemCfg.level < specialGemOpenLv)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 背包中的宝石比 当前神装的宝石 高级
    /// 就为TRUE
    /// </summary>
    public bool isCanEquipGems(GodEquipUnit godEquipUnit)
    {
        // Walks positions 1 to the dictionary's count, so the keys are expected to run from 1 to
        // N. Slots holding -1 are skipped.
        if (godEquipUnit == null) return false;
        List<PropUnit>  propUnits = ALDAREX.GameDataMgr.propData.GetGodGemstList();
        if (propUnits.Count == 0) return false;

        int curLv = 0;
        GemstoneUnit curGems01;
        for (int i = 1; i <= godEquipUnit.gemPosItemIdDic.Count; i++)
        {
            if (godEquipUnit.gemPosItemIdDic[i] != -1)
            {
                // An empty slot returns true as soon as the bag holds any gem whose type matches
                // the slot's configured type.
                if (godEquipUnit.gemPosItemIdDic[i] == 0)
                {
                    GodGemsUnit gemsUnit = GodGemsUnitList.Find((GodGemsUnit value) =>
                    {
                        return i == value.gemsPos;

                    });
                    PropUnit gemUnit = propUnits.Find((PropUnit value) =>
                    {
                        return gemsUnit.gemsType == ((GemstoneUnit)value).gemCfg.type;
                    });
                    if(gemUnit != null)
                    {
                        return true;
                    }
                }
                // A filled slot returns true when the bag holds a gem of the same type at a higher
                // level.
                if (godEquipUnit.gemPosItemIdDic[i] > 0)
                {
                    curGems01 = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godEquipUnit.gemPosItemIdDic[i]);
                    if( curGems01!= null)
                    {
                        curLv = curGems01.gemCfg.level;
                        for (int j = 0; j < propUnits.Count; j++)
                        {
                            if (curGems01.gemCfg.type == ((GemstoneUnit)propUnits[j]).gemCfg.type && ((GemstoneUnit)propUnits[j]).gemCfg.level > curLv)
                            {
                                return true;
                            }
                        }
                    }

                }
            }
        }
        return false;
    }

    /// <summary>
    /// 该英雄是否有宝石镶嵌
    /// </summary>
    /// <returns><c>true</c>, if equip gem was isd, <c>false</c> otherwise.</returns>
    /// <param name="heroId">Hero identifier.</param>
    public bool isEquipGem(uint heroId)
    {
        // Returns false as soon as any position from 1 to the count holds a positive item ID. It
        // returns true otherwise, including when the hero has no equipment unit.
        HeroUnit hero  = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        if (hero.godEquipUnit == null) return true;
        for (int i = 0; i < hero.godEquipUnit.gemPosItemIdDic.Count; i++)
        {
            if (hero.godEquipUnit.gemPosItemIdDic[i + 1] > 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 品质排序
    /// </summary>
    /// <param name="items01"></param>
    /// <param name="items02"></param>
    /// <returns></returns>
    public int SortLevel(Items items01, Items items02)
    {
        int CompareTo = JSUtil.CompareTo(items02.id, items01.id);
        return CompareTo;
    }

    /// <summary>
    /// Orders gem-slot units by position. InitGemType uses it so that later tab lookups see
    /// positions in order.
    /// </summary>
    public int SortGemUnit(GodGemsUnit GodGemsUnit01, GodGemsUnit GodGemsUnit02)
    {
        int CompareTo = JSUtil.CompareTo(GodGemsUnit01.gemsPos, GodGemsUnit02.gemsPos);
        return CompareTo;
    }

    /// <summary>
    /// Resets each owned unit but keeps it registered in both the list and the dictionary. It also
    /// clears the tab and gem-slot data, so InitGemType must run again before any tab lookup.
    /// </summary>
    public void Reset()
    {
        for (int i = 0; i < godEquipUnitList.Count; i++)
        {
            godEquipUnitList[i].Reset();
        }
        tabToPosList.Clear();
        GodGemsUnitList.Clear();
    }
}
