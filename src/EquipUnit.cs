/*
 * Holds one equipment or treasure item's upgrade state (strengthen, refine, star and gem levels,
 * owning hero) and turns it into table-row lookups and combined attribute lists. Row keys are
 * built as an id offset or quality times 1000 plus a level, so the level fields select rows
 * directly. Attribute lists come from the equipment data manager and are cached against the level
 * they were built for, and the id setter drops those caches. attSumList merges the partial lists
 * into one total. The gem members rely on InitGemstoneData having sized the slot arrays first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZMG;

/// <summary>
/// 单个装备实体信息
/// </summary>
public class EquipUnit : ItemUnit
{
    public EQUIP_ATT_TYPE EquipATT_TYPE;//附灵属性
    public uint strengthenLv = 1; // 强化等级
    public string equipId; // 数据ID
    public uint strengthenGold; // 强化金币
    public uint refineLv=1; //精炼等级
    public uint refineCurExp; // 精炼当前经验
    public uint strengthenCurExp; // 强化当前经验
    public uint state; // 佩戴状态 0表示此装备尚未被人物装备
    public uint heroId; //英雄id
    public uint starsLv; // 升星等级

    /// <summary>
    /// Slot values as the code uses them: -1 is a slot still locked by strengthen level, 0 is open
    /// and empty, and a positive value is a gem config id.
    /// </summary>
    public int[] gemstoneArray;        //装备镶嵌的宝石数组
    /// <summary>
    /// One required strengthen level per slot, indexed like gemstoneArray.
    /// </summary>
    public int[] gemstoneLimitLv;        //装备镶嵌宝石的强化限制
    public int[] gemstoneLimitType;        //装备镶嵌宝石的类型

    public uint usedCopper=0; //已经消耗的铜钱

    /// <summary>
    /// Changing the id clears the cached attribute and awaken lists so the lazy getters reload rows
    /// for the new item. Setting the same id keeps them.
    /// </summary>
    public override uint id   // 表配数据数据ID
    {
        set
        {
            if(id != value)
            {
                _attStrengList = null;
                _attRefineList = null;
                _attUpstarsList = null;
                _attList = null;
                _attGemstoneList = null;
                awakenCfgs = null;
            }
            base.id = value;
        }
        get { return base.id; }
    }

    public EQUIP_TYPE EquipType{ get{ return (EQUIP_TYPE)config.item_type; } }

    public int SuitId { get { return config.suit; } }

    public bool isInit()
    {
        // Reports true only for an item with no owner, no upgrades and no gems. The refine and
        // star checks use 0 as the untouched value, while strengthen uses 1.
        if (heroId > 0 || strengthenLv > 1 || refineLv>0 || starsLv>0 || isHaveGem())
        {
            return false;
        }
        return true;
    }

    public List<EquipAtt> attSumList
    {
        get
        {
            if (_attSumList == null)
                _attSumList = new List<EquipAtt>();
            _attSumList.Clear();
            // The base list returned by GetAtt replaces the cached list, and its fValues are
            // zeroed so the total is built only from the upgrade lists below.
            _attSumList = ALDAREX.GameDataMgr.equipData.GetAtt(this);
            for (int i = 0; i < _attSumList.Count; i++)
            {
                _attSumList[i].fValue = 0;
            }
            
            //加精练
            List<EquipAtt> lst = attRefineList;
            if (lst!=null)
            {
                // Each source is matched by key. Entries whose key is not in the base list are
                // dropped, and every matching entry with the same key is added. For example,
                // refine 12.7 plus strengthen 30 gives fValue 42.7.
                for (int i = 0; i < _attSumList.Count; i++)
                {
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (_attSumList[i].key == lst[j].key)
                        {
                            _attSumList[i].fValue += lst[j].fValue;
                        }
                    }
                }
            }


            //加强化
            lst = attStrengList;
            if (lst!=null)
            {
                for (int i = 0; i < _attSumList.Count; i++)
                {
                    for (int j = 0; j < lst.Count; j++)
                    {
                        if (_attSumList[i].key == lst[j].key)
                        {
                            _attSumList[i].fValue += lst[j].fValue;
                        }
                    }
                }
            }

            // Passing false checks eligibility without showing floating text, so star and gem
            // bonuses are left out for items that cannot have them.
            if (isHaveUpstars(false))
            {
                //加升星
                lst = attUpstarsList;
                if (lst != null)
                {
                    for (int i = 0; i < _attSumList.Count; i++)
                    {
                        for (int j = 0; j < lst.Count; j++)
                        {
                            if (_attSumList[i].key == lst[j].key)
                            {
                                _attSumList[i].fValue += lst[j].fValue;
                            }
                        }
                    }
                }
            }

            if(isHaveGemstone(false))
            {
                //加宝石
                lst = attGemstoneList;
                if (lst != null)
                {
                    for (int i = 0; i < _attSumList.Count; i++)
                    {
                        for (int j = 0; j < lst.Count; j++)
                        {
                            if (_attSumList[i].key == lst[j].key)
                            {
                                _attSumList[i].fValue += lst[j].fValue;
                            }
                        }
                    }
                }
            }
            
            for (int i = 0; i < _attSumList.Count; i++)
            {
                // The display string is the total truncated toward zero, so 42.7 shows as "42".
                _attSumList[i].value = ((int)_attSumList[i].fValue).ToString();
            }
            return _attSumList;
        }
    }

    /// <summary>
    /// 装备属性列表
    /// </summary>
    public List<EquipAtt> attList
    {
        get
        {
            if (_attList == null)
            {
                _attList = ALDAREX.GameDataMgr.equipData.GetAtt(this);
                // This records strengthenLv in the same marker that attStrengList compares
                // against.
                beforeStrengthenLv = strengthenLv;
            }
            return _attList;
        }
    }

    /// <summary>
    /// 强化的属性列表
    /// </summary>
    public List<EquipAtt> attStrengList
    {
        get {
            // The list is rebuilt only when it is missing or when strengthenLv differs from the
            // level it was built for. This keeps repeated reads cheap.
            if (_attStrengList == null || beforeStrengthenLv != strengthenLv)
            {
                _attStrengList = ALDAREX.GameDataMgr.equipData.GetStrengAtt(this);
                beforeStrengthenLv = strengthenLv;
            }    
            return _attStrengList; 
        }
    }

    /// <summary>
    /// 精炼的属性列表
    /// </summary>
    public List<EquipAtt> attRefineList
    {
        get {
            if (_attRefineList == null || beforerefineLv != refineLv)
                {
                _attRefineList =  ALDAREX.GameDataMgr.equipData.GetRefineAtt(this);
                beforerefineLv = refineLv;
                }

            return _attRefineList;
        }
    }

    /// <summary>
    /// 升星的属性列表
    /// </summary>
    public List<EquipAtt> attUpstarsList
    {
        get
        {
            if (_attUpstarsList == null || beforeUpstars != starsLv)
            {
                _attUpstarsList = ALDAREX.GameDataMgr.equipData.GetUpstarsAtt(this);
                beforeUpstars = starsLv;
            }
            return _attUpstarsList;
        }
    }

    /// <summary>
    /// 宝石的属性列表
    /// </summary>
    public List<EquipAtt> attGemstoneList
    {
        get {
            // Unlike the other lists, this one is fetched again on every read because gem slots
            // change without a level field to compare.
            _attGemstoneList = ALDAREX.GameDataMgr.equipData.GetGemstoneAtt(this); return _attGemstoneList;
        }
    }

    public bool isHaveUpstars(bool istips)
    {
        // Treasures, then green-star quality, cannot take stars. When istips is set, the reason is
        // shown as floating text before returning false.
        if (Type == PROP_TYPE.PT_BAOWU)
        {
            if(istips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_EKPSTR, 0, new object[] { JSUtil.FormatUIString(40823) });
            }
            return false;
        }
        if (Quatily == PROP_QUATILY.GREEN_STAR)
        {
            if(istips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_EKPSTR, 0, new object[] { JSUtil.FormatUIString(40824) });
            }
            return false;
        }
        return true;
    }

    public bool isHaveGemstone(bool istips)
    {
        if (Type == PROP_TYPE.PT_BAOWU)
        {
            if (istips)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_EKPSTR, 0, new object[] { JSUtil.FormatUIString(40843) });
            }
            return false;
        }
        // Beyond the treasure check, gems need the gem function to be unlocked. istips is passed
        // on so that check can show its own tip.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)eFuncDef.Eden_Gemstone, istips))
        {
            return false;
        }
        return true;
    }

    public bool isEquipCanRefine(bool isTips)
    {
        // Only equipment is capped here, and anything else reports true. Equipment is refused at
        // the global refine maximum or at the cap for its current star level.
        if (Type == PROP_TYPE.PT_EQUIP)
        {
            if (refineLv >= EquipData.equipRefineMaxLv)
            {
                if (isTips)
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_EKPSTR, 0, new object[] { JSUtil.FormatUIString(40008) });
                }
                return false;
            }
            if (refineLv >= CfgMgr.Instance.GetEquipRefineMaxCfg((int)starsLv).refine_max)
            {
                if (isTips)
                {
                    // The tip names the star level whose band contains the current refine level
                    // and that level's cap.
                    int needStarslv = GetNeedStarsLv();
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADD_EKPSTR, 0, new object[] { JSUtil.FormatUIString(40867, needStarslv, CfgMgr.Instance.GetEquipRefineMaxCfg(needStarslv).refine_max) });
                }
                return false;
            }
        }
        return true;
    }

    public int GetNeedStarsLv()
    {
        int preRefineLvMax = 0;
        // Cap rows are read by keys 1 up to the dictionary's count. Each row's refine_max ends a
        // band that starts at the previous row's cap. With caps 10 and 20, refineLv 15 fails row 1
        // (15 < 10 is false) and matches row 2. A level past every cap gives 0.
        for (int i = 0; i < CfgMgr.Instance.GetEquipRefineMaxCfgDic().Count; i++)
        {
            JSCEquipRefineMaxCfg refinemax = CfgMgr.Instance.GetEquipRefineMaxCfg(i + 1);
            if (refineLv >= preRefineLvMax && refineLv < refinemax.refine_max) 
            {
                return refinemax.id;
            }
            preRefineLvMax = refinemax.refine_max;
        }
        return 0;
    }

    public int equipRefineMax
    {
        get {
            // Equipment uses the cap for its current star level, and every other type gets a fixed
            // 20.
            if(Type == PROP_TYPE.PT_EQUIP)
                return CfgMgr.Instance.GetEquipRefineMaxCfg((int)starsLv).refine_max;
            return 20;
        }
    }

    public int strengNeenGold
    {
        get
        {
            int addcost = 0;
            // Treasures of the ET_FIRST_WEAPON item type and all other types fall through to a
            // cost of 0.
            if (Type == PROP_TYPE.PT_BAOWU && config.item_type != (int)EQUIP_TYPE.ET_FIRST_WEAPON)
            {
                addcost = treasureStrengCfg.cost;
            }
            else if (Type == PROP_TYPE.PT_EQUIP)
            {
                addcost = strengCfg.costgold;
            }
            return addcost;
        }
    }

    public int GetEquipStrengthenCost(uint lv)
    {
        // Keyed by quality * 1000 + level. For example, quality 5 at level 12 reads row 5012.
        return CfgMgr.Instance.GetEquipUpgrade2Cfg((int)Quatily * 1000 + (int)lv).costgold;
    }

    public int GetTreasuresStrengthenCost(uint lv)
    {
        // Keyed by the id minus 3080000, times 1000, plus the level. The treasure refine and
        // strengthen getters below use the same key.
        return CfgMgr.Instance.GetTreasuresUpgrade2Cfg((int)(id-3080000) * 1000 + (int)lv).cost;
    }

    public JSCEquipRefine3Cfg refineCfg
    {
        get
        {
            // For example, id 3060005 at refineLv 3 gives key 5003.
            return CfgMgr.Instance.GetEquipRefine3Cfg((int)(id - 3060000) * 1000 + (int)refineLv);
        }
    }

    public JSCEquipRefine3Cfg NextRefineCfg
    {
        get
        {
            // The +1 falls inside the key sum, so the example id reads row 5004, the next refine
            // level.
            return CfgMgr.Instance.GetEquipRefine3Cfg((int)(id - 3060000) * 1000 + (int)refineLv+1);
        }
    }

    public JSCEquipUpgrade2Cfg strengCfg
    {
        get {
            // Like GetEquipStrengthenCost, but for the current strengthenLv.
            return CfgMgr.Instance.GetEquipUpgrade2Cfg((int)((int)Quatily * 1000 + strengthenLv));
        }
    }

    public JSCTreasuresUpgrade2Cfg nextTreasureStrengCfg
    {
        get
        {
            return CfgMgr.Instance.GetTreasuresUpgrade2Cfg((int)(id - 3080000) * 1000 + (int)strengthenLv + 1);
        }
    }

    public JSCTreasuresUpgrade2Cfg treasureStrengCfg
    {
        get
        {
            return CfgMgr.Instance.GetTreasuresUpgrade2Cfg((int)(id - 3080000) * 1000 + (int)strengthenLv);
        }
    }

    public JSCTreasuresRefine2Cfg nextTreasureRefineCfg
    {
        get
        {
            return CfgMgr.Instance.GetTreasuresRefine2Cfg((int)(id - 3080000) * 1000 + (int)refineLv + 1);
        }
    }

    public JSCTreasuresRefine2Cfg treasureRefineCfg
    {
        get
        {
            return CfgMgr.Instance.GetTreasuresRefine2Cfg((int)(id - 3080000) * 1000 + (int)refineLv);
        }
    }

    public JSCEquipStarsCfg equipStarsCfg
    {
        get
        {
            // Same key scheme as refineCfg, with starsLv as the level.
            return CfgMgr.Instance.GetEquipStarsCfg((int)(id - 3060000) * 1000 + (int)starsLv);
        }
    }

    public JSCEquipStarsCfg equipStarsNextCfg
    {
        get
        {
            return CfgMgr.Instance.GetEquipStarsCfg((int)(id - 3060000) * 1000 + (int)starsLv+1);
        }
    }

    public JSCEquipGemBaseCfg equipGemCfg
    {
        // Keyed by the raw item id with no offset.
        get { return CfgMgr.Instance.GetEquipGemBaseCfg((int)id); }
    }

    public int refineUpExp
    {
        // The cost field of the current refine row.
        get { return refineCfg.cost; }
    }

    public int[] SuitArr
    {
        get
        {
            // Parses the suit row's suit field into ints. Non-equipment items have no suit and get
            // null.
            if (Type == PROP_TYPE.PT_EQUIP)
            {
                JSCEquipSuitCfg cfg = CfgMgr.Instance.GetEquipSuitCfg(SuitId);
                return JSUtil.GetArticle_Int(cfg.suit);
            }
            return null;
        }
    }

    // 下面是计算属性字段
    private List<EquipAtt> _attStrengList; // 强化效果
    private List<EquipAtt> _attRefineList; // 精炼效果
    private List<EquipAtt> _attList; // 属性效果
    private List<EquipAtt> _attUpstarsList;// 升星效果
    private List<EquipAtt> _attGemstoneList;
    private List<EquipAtt> _attSumList;
    private uint beforeStrengthenLv; // 上一次强化等级, 用于判断强化属性表是否更新，避免每次都计算
    private uint beforerefineLv; // 上一次精炼等级, 用于判断精炼属性表是否更新，避免每次都计算
    private uint beforeUpstars;//上一次升星等级，用于判断是否更新升星表，避免每次都计算

    /// <summary>
    /// 觉醒表
    /// </summary>
    private List<JSCAwakenCfg> awakenCfgs;

    public List<JSCAwakenCfg> GetAwakenCfgs()
    {
        if (awakenCfgs == null)
        {
            awakenCfgs = new List<JSCAwakenCfg>();
            int lvMax = config.awaken_lv;
            // Builds entries for levels 1 to awaken_lv, so an awaken_lv of 0 leaves the list
            // empty.
            for (int i = 1,len=lvMax+1; i < len; i++)
            {
                // Awaken rows are keyed by (id-3000000)*100 + level for levels 1..awaken_lv. The
                // list is built once per id and cleared when id changes, and rows the lookup does not
                // find are still added.
                JSCAwakenCfg cfg = CfgMgr.Instance.GetAwakenCfg((int)(id-3000000)*100 + i);
                awakenCfgs.Add(cfg);
            }
        }
        return awakenCfgs;
    }
    public int GetAwakenLevel()
    {
        // The awaken level is read from whichever strengthen row matches the item type at its
        // current strengthen level.
        if (Type == PROP_TYPE.PT_EQUIP)
            return strengCfg.awakenLevel;
        return treasureStrengCfg.awakenLevel;
    }

    /// <summary>
    /// 初始化宝石数据
    /// </summary>
    public void InitGemstoneData()
    {
        if (Type == PROP_TYPE.PT_EQUIP)
        {
            int gemlen = equipGemCfg.number;
            // Slot requirements are filled only on the first call. Only the first six slots get a
            // configured level, and any further slots stay 0.
            if (gemstoneLimitLv == null)
            {
                gemstoneLimitLv = new int[gemlen];
                if (gemlen > 0)
                    gemstoneLimitLv[0] = equipGemCfg.Limit_level1;
                if (gemlen > 1)
                    gemstoneLimitLv[1] = equipGemCfg.Limit_level2;
                if (gemlen > 2)
                    gemstoneLimitLv[2] = equipGemCfg.Limit_level3;
                if (gemlen > 3)
                    gemstoneLimitLv[3] = equipGemCfg.Limit_level4;
                if (gemlen > 4)
                    gemstoneLimitLv[4] = equipGemCfg.Limit_level5;
                if (gemlen > 5)
                    gemstoneLimitLv[5] = equipGemCfg.Limit_level6;
            }

            // This is reallocated on every call, so all slots reset to 0 and previously placed gem
            // ids are dropped until UpdateGemstone writes them again.
            gemstoneArray = new int[gemlen];
            // Gem type limits are read from a ';'-separated list in the gem row.
            gemstoneLimitType = JSUtil.GetArticle_Int(equipGemCfg.gem_limit, ';');
        }
    }

    public string GetGemstonelimitLv(int limit)
    {
        string str = "";
        // limit is a 1-based slot number. The tip is returned only while strengthenLv is below
        // that slot's requirement, and otherwise the result is empty.
        if (strengthenLv < gemstoneLimitLv[limit - 1])
        {
            str = JSUtil.FormatUIString(40838, gemstoneLimitLv[limit - 1]);
        }
        return str;
    }

    /// <summary>
    /// 更新宝石数据
    /// </summary>
    /// <param name="_gemstonePos"></param>
    /// <param name="_gemstoneID"></param>
    public void UpdateGemstone(int[] _gemstonePos, int[] _gemstoneID,bool isHaveGemData)
    {
        if (Type != PROP_TYPE.PT_EQUIP)
            return;
        // With isHaveGemData set, every slot is first reset to -1 if strengthen level has not
        // reached its requirement, or to 0 otherwise.
        if(isHaveGemData)
        {
            for (int i = 0; i < gemstoneArray.Length;i++ )
            {
                gemstoneArray[i] = (strengthenLv < gemstoneLimitLv[i])?-1:0;
            }
        }
        if (_gemstonePos == null || _gemstoneID == null)
            return;
        // Positions are 1-based and paired by index with the ids. For example, position 2 with id
        // 7 stores 7 in gemstoneArray[1].
        for (int i = 0; i < _gemstonePos.Length;i++)
        {
            gemstoneArray[_gemstonePos[i] - 1] = _gemstoneID[i];
        }
    }

    public int curGemMasterLv
    {
        get
        {
            int masterlv = 0;
            for (int i = 0; i < gemstoneArray.Length; i++)
            {
                // Locked (-1) and empty (0) slots are skipped. The result is the sum of the table
                // levels of placed gems.
                if (gemstoneArray[i] > 0)
                {
                    int lv = CfgMgr.Instance.GetEquipGemCfg(gemstoneArray[i]).level;
                    masterlv+= lv;
                }
            }
            return masterlv;
        }
    }

    public int maxlv2DuanWei(EquipUnit curEquip)
    {
        int suitId = 0;
        // Quality 5 starts from suit row 5010, qualities 6 and 7 share 6010, and every other
        // quality gives 0. Only the passed equipment's values are used.
        switch ((int)curEquip.Quatily)
        {
            case 5:
                suitId = 5010;
                break;
            case 6:
                suitId = 6010;
                break;
            case 7:
                suitId = 6010;
                break;
        }
        if (suitId == 0)
            return 0;

        // Rows are tried downward from the start row. The first row whose suitlv the gem level
        // total meets returns equipGemMaxlv - i. With a maximum of 10, meeting row 6009 but not
        // 6010 gives 9.
        for (int i = 0; i < EquipData.equipGemMaxlv; i++)
        {
            if (curEquip.curGemMasterLv >= CfgMgr.Instance.GetSuitCfg(suitId - i).suitlv)
            {
                return EquipData.equipGemMaxlv-i;
            }
        }

        return 0;
    }

    public int maxlvAtEquipQuatily(EquipUnit curEquip, int curLine)
    {
        int suitId = 0;
        switch ((int)curEquip.Quatily)
        {
            case 5:
                suitId = 5000;
                break;
            case 6:
                suitId = 6000;
                break;
            case 7:
                suitId = 6000;
                break;
        }
        if (suitId == 0)
            return 0;

        // Returns the required level from the suit row at the quality base plus curLine, for
        // example 6000 + 3 reads row 6003.
        return CfgMgr.Instance.GetSuitCfg(suitId + curLine).suitlv;
    }

    public int GetGemstonePos()
    {
        // Returns the 1-based number of the first empty slot, or 0 when none is empty. Locked
        // slots (-1) do not count as empty.
        for (int i = 0; i < gemstoneArray.Length; i++)
        {
            if (gemstoneArray[i] == 0)
                return i + 1;
        }
        return 0;
    }

    public bool isHaveGem()
    {
        // Returns false before the slots are initialised, and otherwise true as soon as any slot
        // holds a gem id.
        if (gemstoneArray == null)
            return false;
        for (int i = 0; i < gemstoneArray.Length;i++ )
        {
            if (gemstoneArray[i] > 0)
                return true;
        }
        return false;
    }

}
