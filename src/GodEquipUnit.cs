/*
 * Builds the display and eligibility data for one artifact item in the game, identified by its
 * item id. Its level fields (strengthening, awakening, star and forge tier) are set from outside
 * and turned into config-table lookups by the computed properties. UpdateData then copies stats
 * and material needs from those rows into the arrays the UI reads. The isCan* checks and isRedHint
 * compare those arrays against the player's inventory and level. Gem slots live in
 * gemPosItemIdDic, keyed by position, where -1 marks an empty slot; ResetPosItemIDDic must refill
 * it after Reset clears it, because the gem readers index it directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 遇见神器Unit
/// </summary>
public class GodEquipUnit
{
    /// <summary>
    /// Item id; it is also the prefix of the awakening table keys (id * 100 + level).
    /// </summary>
    public int id;

    /// <summary>
    /// Filled from the item config's hero_id in the constructor.
    /// </summary>
    public uint heroID;

    public JSCItemCfg cfg;

    public HeroUnit heroUnit;

    /// <summary>
    /// Quality taken from the item config's level. It prefixes strengthening keys (quality * 1000 +
    /// level) and picks the quality description row.
    /// </summary>
    public int quatily;

    public string name;

    public string fullName;

    public string quatilyLvStr;

    public string quatilyStr;


    /// <summary>
    /// 神器觉醒前的配置
    /// </summary>
    public JSCHeavenWeaponAwakenCfg awakenBeforeCfg
    {
        get
        {
            // For id 2001 at awakenLv 3 this reads row 200102; at level 0 there is no earlier row,
            // so it returns null.
            return awakenLv == 0 ? null : CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + awakenLv - 1);
        }
    }

    /// <summary>
    /// 神器觉醒后的配置
    /// </summary>
	public JSCHeavenWeaponAwakenCfg awakenCurCfg
    {
        get
        {
            // For id 2001 at awakenLv 3 this reads row 200103.
            return CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + awakenLv);
        }
    }

    /// <summary>
    /// 神器觉醒下一级的配置
    /// </summary>
	public JSCHeavenWeaponAwakenCfg awakenNextCfg
    {
        get
        {
            // Returns null once awakenLv equals the item's awaken_lv cap; otherwise it reads the
            // row one above, e.g. 200104.
            return awakenLv == cfg.awaken_lv ? null : CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + awakenLv + 1);
        }
    }

    /// <summary>
    /// 强化当前等级的配置
    /// </summary>
	public JSCHeavenWeaponStrengthenCfg strengthCurCfg
    {
        get
        {
            // For quality 3 at strengthLv 12 the key is 3012.
            return CfgMgr.Instance.GetHeavenWeaponStrengthenCfg(quatily * 1000 + strengthLv);
        }
    }

    /// <summary>
    /// 强化下级的配置
    /// </summary>
	public JSCHeavenWeaponStrengthenCfg strengthNextCfg
    {
        get
        {
            // Returns null at the global strengthening cap; UpdateData turns that null into -1
            // stats.
            return strengthLv == MaxLevelData.GODEQUIP_MAX_STRENG_LV ? null : CfgMgr.Instance.GetHeavenWeaponStrengthenCfg(quatily * 1000 + strengthLv + 1);
        }
    }

    /// <summary>
    /// Strengthening level, set from outside; it selects strengthCurCfg and strengthNextCfg.
    /// </summary>
    public int strengthLv;

    /// <summary>
    /// 当前经验值
    /// </summary>
	public uint curStrengExp;

    /// <summary>
    /// 下一等级需要经验
    /// </summary>
	public int needStrengExp;



    /// <summary>
    /// 攻击、防御、魔防、生命
    /// </summary>
	public int[] strengthCurAtt;

    /// <summary>
    /// 攻击、防御、魔防、生命
    /// </summary>
	public int[] strengthNextAtt;

    /// <summary>
    /// Awakening level; 0 means not awakened. isCanRefine requires at least 1, and GetSkillUpCfg
    /// scans rows 1 to this value.
    /// </summary>
    public int awakenLv;

    public string infoDes;

    /// <summary>
    /// 神器觉醒材料1、2
    /// </summary>
	public uint[] awakenProp;

    /// <summary>
    /// 神器材料需求数量
    /// </summary>
	public uint[] awakenPropnum;

    public string[] awakenDes;

    /// <summary>
    /// 觉醒前的属性，若觉醒前等级为0，则属性为-1.攻击、防御、魔防、生命
    /// </summary>
    public int[] awakenBeforeAtt;

    /// <summary>
    /// 觉醒后的属性，攻击、防御、魔防、生命
    /// </summary>
	public int[] awakenCurAtt;

    /// <summary>
    /// 觉醒下一等级的属性，若觉醒已满级，则属性为-1.攻击、防御、魔防、生命
    /// </summary>
    public int[] awakenNextAtt;

    public string awakenLvDes;




	/// <summary>
	/// Twelve refine slots with index 0 to 11, in the same order as soul configs 3001 to 3012.
	/// SetRefineAttListSort changes the order, and UpdateData puts back the index order before it
	/// uses positions.
	/// </summary>
	public List<GodEquipRefineUnit> refineAttList;

    /// <summary>
    /// 是否有洗练属性
    /// </summary>
	public bool isRefine;

    /// <summary>
    /// 洗练属性全满所需标值
    /// </summary>
	public int refineAttAllMax;

    /// <summary>
    /// 当前洗练属性已有的标值
    /// </summary>
	public int refineAttCurMax;

    /// <summary>
    ///key代表 位置 value代表宝石物品Id    物品初始化时  全部置位-1
    /// </summary>
	public Dictionary<int, int> gemPosItemIdDic;

    /// <summary>
    /// 神器的星级数
    /// </summary>
	public int starLv;

    /// <summary>
    /// Rebuilt from scratch on every GetUpStarDes call.
    /// </summary>
    public string upStarDesStr = "";

    /// <summary>
    /// 第一为物品id，第二三为材料1和2
    /// </summary>
	public int[] upStarProp;

    /// <summary>
    /// 第一为数量，第二三为数量1和2
    /// </summary>
	public int[] upStarPropnum;

    public string[] upStarDes;

    /// <summary>
    /// 当前神器的增加的属性
    /// </summary>
	public float[] upStarCurAtt;

    /// <summary>
    /// 下一星级的属性
    /// </summary>
	public float[] upStarNextAtt;

    public string upStarLvDes;



    /// <summary>
    /// 当前的锻造阶数
    /// </summary>
	public int advanceLv;

    /// <summary>
    /// 当前神器的属性加成
    /// </summary>
	public int[] advancedAtt;

    /// <summary>
    /// 下一级神器的属性加成
    /// </summary>
	public int[] advancedNextAtt;

    /// <summary>
    /// 神器材料
    /// </summary>
	public int[] advancedProp;

    /// <summary>
    /// 神器材料的数量
    /// </summary>
	public int[] advancedPropnum;

    /// <summary>
    /// 成功几率
    /// </summary>
	public float successRate;

    /// <summary>
    /// 当前幸运值
    /// </summary>
    public int nowLuckyNum;

    /// <summary>
    /// 当前进度值
    /// </summary>
	public int nowAdvanceNum;

    /// <summary>
    /// 实际消耗材料数量
    /// </summary>
    public int actualMaterialNum;

    /// <summary>
    /// 实际消耗金钱数量
    /// </summary>
	public int actualGoldNum;

    /// <summary>
    /// 总材料数量
    /// </summary>
	public int totalMateriaNum;

    /// <summary>
    /// 总金钱数量
    /// </summary>
    public int totalGoldNum;


    /// <summary>
    /// 当前星级的数据
    /// </summary>
    public JSCHeavenWeaponStarCfg oldStarCfg
    {
        // Star keys are offset from 1000: at starLv 2 this reads 1002, nowStarCfg reads 1003 and
        // nextStarCfg reads 1004.
        get { return CfgMgr.Instance.GetHeavenWeaponStarCfg(1000 + starLv); }
    }

    /// <summary>
    /// 当前下一星级的数据
    /// </summary>
    public JSCHeavenWeaponStarCfg nowStarCfg
    {
        get { return CfgMgr.Instance.GetHeavenWeaponStarCfg(1001 + starLv); }
    }

    /// <summary>
    /// 当前下一星级的数据
    /// </summary>
    public JSCHeavenWeaponStarCfg nextStarCfg
    {
        // Returns null when starLv has reached godEquipData.maxStarLv.
        get { return starLv == godEquipData.maxStarLv ? null : CfgMgr.Instance.GetHeavenWeaponStarCfg(1002 + starLv); }
    }

    /// <summary>
    /// 当前锻造阶数之前的数据
    /// </summary>
    public JSCHeavenWeaponTrainCfg oldTrainCfg
    {
        // Forge tier keys use the same 1000 offset as stars: at advanceLv 1 this reads 1001,
        // nowTrainCfg 1002 and nextTrainCfg 1003.
        get { return CfgMgr.Instance.GetHeavenWeaponTrainCfg(1000 + advanceLv); }
    }

    /// <summary>
    /// 当前锻造阶数的数据
    /// </summary>
	public JSCHeavenWeaponTrainCfg nowTrainCfg
    {
        get { return CfgMgr.Instance.GetHeavenWeaponTrainCfg(1001 + advanceLv); }
    }

    /// <summary>
    /// 下一锻造阶数的数据
    /// </summary>
	public JSCHeavenWeaponTrainCfg nextTrainCfg
    {
        // Has no cap check of its own; UpdateData only treats the tier as maxed when this lookup
        // gives null.
        get { return CfgMgr.Instance.GetHeavenWeaponTrainCfg(1002 + advanceLv); }
    }

    /// <summary>
    /// 该神器上镶嵌的宝石等级总和
    /// </summary>
	public int allGemsLvMax
    {
        get
        {
            // Reads gemPosItemIdDic with the indexer, so every position in tabToPosList must
            // already be a key, or the read throws KeyNotFoundException.
            int _result = 0;
            // Every entry of tabToPosList is summed;
            // empty slots hold -1 or 0 and are skipped.
            for (int i = 0; i < godEquipData.tabToPosList.Count; ++i)
            {
                if (gemPosItemIdDic[godEquipData.tabToPosList[i]] > 0)
                {
                    _result += CfgMgr.Instance.GetEquipGemCfg(gemPosItemIdDic[godEquipData.tabToPosList[i]]).level;
                }
            }
            return _result;
        }
    }

    /// <summary>
    /// Player level needed before isRedHint reports anything.
    /// </summary>
    public int openGodEquipAwakenLv = 50;

    /// <summary>
    /// Captured once when the object is created; every gem, star, tier and material check goes
    /// through this shared reference.
    /// </summary>
    public GodEquipData godEquipData = ALDAREX.GameDataMgr.godEquipData;

    /// <summary>
    /// Cleared in the constructor and in Reset; nothing else here sets it.
    /// </summary>
    public bool isRrfineInfoOk;

    public GodEquipUnit(int id)
    {
        this.id = id;
        // Everything after this reads cfg, so the item config must exist for this id.
        cfg = CfgMgr.Instance.GetItemCfg(id);
        name = cfg.name;
        quatily = cfg.level;
        // quatily must be set first, because both quality strings look it up.
        quatilyLvStr = GetQuatilyLvStr();
        quatilyStr = GetQuatilyStr();
        fullName = name + quatilyStr;

        // The arrays must exist before UpdateData writes into them by index. Each four-entry stat
        // array is ordered attack, physical defense, magic defense, HP.
        awakenProp = new uint[2];
        awakenPropnum = new uint[2];
        strengthCurAtt = new int[4];
        strengthNextAtt = new int[4];
        awakenBeforeAtt = new int[4];
        awakenCurAtt = new int[4];
        awakenNextAtt = new int[4];
        upStarProp = new int[3];
        upStarPropnum = new int[3];
        upStarCurAtt = new float[4];
        upStarNextAtt = new float[4];
        advancedAtt = new int[4];
        advancedNextAtt = new int[4];
        advancedProp = new int[2];
        advancedPropnum = new int[2];

        refineAttList = new List<GodEquipRefineUnit>();
        gemPosItemIdDic = new Dictionary<int, int>();
        for (int i = 0; i < 12; i++)
        {
            GodEquipRefineUnit _godEquipRefineCfg = new GodEquipRefineUnit();
            _godEquipRefineCfg.index = i;
            // 10000 is the marker for an unused slot; sort and Reset rely on this exact value.
            _godEquipRefineCfg.refineAddValue = 10000; // 还没启用或不在该物品启用
            // Slot i uses soul config 3001 + i, so index 0 maps to 3001 and index 11 to 3012.
            JSCHeavenWeaponSoulCfg _godSoulCfg = CfgMgr.Instance.GetHeavenWeaponSoulCfg(3000 + i + 1);
            _godEquipRefineCfg.attName = _godSoulCfg.des_name;
            _godEquipRefineCfg.attName_en = _godSoulCfg.attribute;
            refineAttList.Add(_godEquipRefineCfg);
        }
        heroID = (uint)cfg.hero_id;
        isRrfineInfoOk = false;
        // Runs before the gem dictionary is filled; UpdateData does not touch gem positions.
        UpdateData();
        ResetPosItemIDDic();
    }

    public void UpdateData()
    {
        // Restores index order first, so that refineAttList[i] in the loop at the end matches soul
        // config 3001 + i.
        ResetRefineAttListSort();

        infoDes = awakenCurCfg.heaven_weapon_des;
        //觉醒条件

        awakenProp[0] = awakenCurCfg.awaken_item1 != 0 ? (uint)awakenCurCfg.awaken_item1 : (uint)awakenBeforeCfg.awaken_item1;
        // When the current awakening row leaves an item id at 0, the item comes from the previous
        // level's row, but the count always comes from the current row.
        awakenPropnum[0] = (uint)awakenCurCfg.awaken_num1;
        awakenProp[1] = awakenCurCfg.awaken_item2 !=0 ? (uint)awakenCurCfg.awaken_item2 : (uint)awakenBeforeCfg.awaken_item2;
        awakenPropnum[1] = (uint)awakenCurCfg.awaken_num2;

        //强化条件
        strengthCurAtt[0] = strengthCurCfg.att_value_1;
        // The strengthening table's columns are stored in a different order: att_value_4 goes to
        // slot 1 (physical defense), then value_2 and value_3 follow.
        strengthCurAtt[1] = strengthCurCfg.att_value_4;
        strengthCurAtt[2] = strengthCurCfg.att_value_2;
        strengthCurAtt[3] = strengthCurCfg.att_value_3;
        // -1 in any of these arrays means there is no next or previous level to show.
        strengthNextAtt[0] = strengthNextCfg == null ? -1 : strengthNextCfg.att_value_1;
        strengthNextAtt[1] = strengthNextCfg == null ? -1 : strengthNextCfg.att_value_4;
        strengthNextAtt[2] = strengthNextCfg == null ? -1 : strengthNextCfg.att_value_2;
        strengthNextAtt[3] = strengthNextCfg == null ? -1 : strengthNextCfg.att_value_3;

        // At awakenLv 0 there is no previous row, so all four values become -1.
        awakenBeforeAtt[0] = awakenBeforeCfg == null ? -1 : awakenBeforeCfg.att_value_1;
        awakenBeforeAtt[1] = awakenBeforeCfg == null ? -1 : awakenBeforeCfg.att_value_2;
        awakenBeforeAtt[2] = awakenBeforeCfg == null ? -1 : awakenBeforeCfg.att_value_3;
        awakenBeforeAtt[3] = awakenBeforeCfg == null ? -1 : awakenBeforeCfg.att_value_4;


        awakenCurAtt[0] = awakenCurCfg.att_value_1;
        awakenCurAtt[1] = awakenCurCfg.att_value_2;
        awakenCurAtt[2] = awakenCurCfg.att_value_3;
        awakenCurAtt[3] = awakenCurCfg.att_value_4;

        awakenNextAtt[0] = awakenNextCfg == null ? -1 : awakenNextCfg.att_value_1;
        awakenNextAtt[1] = awakenNextCfg == null ? -1 : awakenNextCfg.att_value_2;
        awakenNextAtt[2] = awakenNextCfg == null ? -1 : awakenNextCfg.att_value_3;
        awakenNextAtt[3] = awakenNextCfg == null ? -1 : awakenNextCfg.att_value_4;


        //升星条件
        upStarProp[0] = id;
        // The first upgrade requirement is copies of this same item; weapon_num gives how many.
        upStarPropnum[0] = nowStarCfg.weapon_num;
        upStarProp[1] = nowStarCfg.item1 !=0 ? nowStarCfg.item1 : 0;
        upStarPropnum[1] = nowStarCfg.item_num1 !=0 ? nowStarCfg.item_num1 : 0;
        upStarProp[2] = nowStarCfg.item2 !=0  ? nowStarCfg.item2 : 0;
        upStarPropnum[2] = nowStarCfg.item_num2 !=0 ? nowStarCfg.item_num2 : 0;

        //具体属性(这是增加的百分比)
        upStarCurAtt[0] = nowStarCfg.attack_per / 100.0f;
        upStarCurAtt[1] = nowStarCfg.phy_def_per / 100.0f;
        upStarCurAtt[2] = nowStarCfg.mag_def_per / 100.0f;
        upStarCurAtt[3] = nowStarCfg.hp_per / 100.0f;

        // At max star all four next values are -1, matching the -1 convention used elsewhere.
        if (nextStarCfg != null)
        {
            upStarNextAtt[0] = nextStarCfg.attack_per / 100.0f;
            upStarNextAtt[1] = nextStarCfg.phy_def_per / 100.0f;
            upStarNextAtt[2] = nextStarCfg.mag_def_per / 100.0f;
            upStarNextAtt[3] = nextStarCfg.hp_per / 100.0f;
        }
        else 
        {
            upStarNextAtt[0] = -1;
            upStarNextAtt[1] = -1;
            upStarNextAtt[2] = -1;
            upStarNextAtt[3] = -1;
        }

        //神器阶数属性配置
        advancedAtt[0] = nowTrainCfg.attack;
        advancedAtt[1] = nowTrainCfg.phy_def;
        advancedAtt[2] = nowTrainCfg.mag_def;
        advancedAtt[3] = nowTrainCfg.hp;
        if (nextTrainCfg != null)
        {
            advancedNextAtt[0] = nextTrainCfg.attack;
            advancedNextAtt[1] = nextTrainCfg.phy_def;
            advancedNextAtt[2] = nextTrainCfg.mag_def;
            advancedNextAtt[3] = nextTrainCfg.hp;
        }
        else
        {
            advancedNextAtt[0] = -1;
            advancedNextAtt[1] = -1;
            advancedNextAtt[2] = -1;
            advancedNextAtt[3] = -1;


        }

        advancedProp[0] = nowTrainCfg.itemID1 !=0 ? nowTrainCfg.itemID1 : 0;
        advancedPropnum[0] = nowTrainCfg.itemNum1 !=0 ? nowTrainCfg.itemNum1 : 0;
        advancedProp[1] = nowTrainCfg.itemID2 != 0 ? nowTrainCfg.itemID2 : 0;
        advancedPropnum[1] = nowTrainCfg.itemNum2 != 0 ? nowTrainCfg.itemNum2 : 0;


        // The experience target is taken from the current strengthening row; isCanStreng subtracts
        // curStrengExp from it.
        needStrengExp = strengthCurCfg.need_exp;

        awakenLvDes = awakenCurCfg.awaken_des;

        // Integer division happens before the value is stored as a float, so a rate of 2550 gives
        // 25.
        successRate = nowTrainCfg.rate / 100; // 转成整数 

        // Shows the next star's buff; once stars are maxed it falls back to the current row's
        // buff.
        upStarLvDes = nextStarCfg == null ? nowStarCfg.buff_des : nextStarCfg.buff_des;

        refineAttCurMax = 0;
        // Sums what each refine slot currently holds; isCanRefine compares this with
        // refineAttAllMax.
        for (int i = 0; i < refineAttList.Count; i++)
        {
            refineAttCurMax += refineAttList[i].refineAttValue;
        }

        refineAttAllMax = 0;
        // Without player data refineAttAllMax stays 0, and isCanRefine then returns false.
        if (ALDAREX.GameDataMgr.playerData != null)
        {
            for (int i = 0; i < 12; i++)
            {
                JSCHeavenWeaponSoulCfg _godSoulCfg = CfgMgr.Instance.GetHeavenWeaponSoulCfg(3000 + i + 1);
                // Each slot's cap grows with player level: limit 100, level 30 and limitFactor 5
                // give 250.
                refineAttList[i].refineAttMax = _godSoulCfg.limit + (int)ALDAREX.GameDataMgr.playerData.Level * _godSoulCfg.limitFactor;
                refineAttAllMax += refineAttList[i].refineAttMax;
            }
        }

    }

    public void SetRefineAttListSort()
    {
        // Used for display. Afterwards list positions no longer equal slot indexes until
        // ResetRefineAttListSort runs.
        refineAttList.Sort(new Comparison<GodEquipRefineUnit>(sort));
    }

    public void ResetRefineAttListSort()
    {
        refineAttList.Sort(new Comparison<GodEquipRefineUnit>(Resort));
    }

    public int sort(GodEquipRefineUnit a, GodEquipRefineUnit b)
    {
        // Sorts by refineAddValue from high to low, passing b's value first. The unused marker
        // 10000 is mapped to -10000, so unused slots go to the end instead of the front.
        int re = JSUtil.CompareTo((b.refineAddValue == 10000 ? -10000 : b.refineAddValue), a.refineAddValue == 10000 ? -10000 : a.refineAddValue);
        if (re == 0)
        {
            // Ties keep ascending slot index, so the order stays stable from one call to the next.
            re = JSUtil.CompareTo(a.index, b.index);
        }
        return re;
    }

    public int Resort(GodEquipRefineUnit a, GodEquipRefineUnit b)
    {
        // Plain ascending index order, which puts slot i back at position i.
        return JSUtil.CompareTo(a.index, b.index);
    }

    public string GetIconName()
    {
        // The icon depends on the awakening level, so it changes after awakening.
        return awakenCurCfg.big_icon;
    }


    public string GetUpStarDes()
    {
        upStarDesStr = "";
        if (upStarDes == null)
        {
            // Built once and cached. Star i + 1 uses row 1002 + i, the same row nextStarCfg reads
            // at starLv i.
            upStarDes = new string[godEquipData.maxStarLv];
            for (int i = 0; i < upStarDes.Length; i++)
            {
                upStarDes[i] = JSUtil.FormatUIString(500155, (i + 1), CfgMgr.Instance.GetHeavenWeaponStarCfg(1002 + i).buff_des);
            }

        }
        for (int i = 0; i < upStarDes.Length; i++)
        {
            // Stars already reached get the [00ff00] color tag; the rest get [BAA178]. At starLv
            // 2, the first two lines are in the first color.
            if ((i + 1) <= starLv)
                upStarDesStr += EString.EFormat("[00ff00]{0}[-]\n", upStarDes[i]);
            else
                upStarDesStr += EString.EFormat("[BAA178]{0}[-]\n", upStarDes[i]);
        }
        return upStarDesStr;
    }

    public string[] GetAwakenDes()
    {
        if (awakenDes == null)
        {
            // Cached on first call with one entry per awakening level, from row id*100+1 up to
            // id*100+awaken_lv.
            awakenDes = new string[cfg.awaken_lv];
            for (int i = 0; i < awakenDes.Length; i++)
            {
                awakenDes[i] = CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + (i + 1)).awaken_des;
            }
        }
        return awakenDes;
    }

    public string awakenDesStr = "";
    public string GetAwakenDesInColor()
    {
        awakenDesStr = "";
        if (awakenDes == null)
        {
            // Fills the cache that the loop below reads.
            GetAwakenDes();
        }
        for (int i = 0; i < awakenDes.Length; i++)
        {
            // Levels up to awakenLv use the reached color, in the same way as the star list.
            if ((i + 1) <= awakenLv)
                awakenDesStr += EString.EFormat("[00ff00]{0}[-]\n", awakenDes[i]);
            else
                awakenDesStr += EString.EFormat("[BAA178]{0}[-]\n", awakenDes[i]);
        }
        return awakenDesStr;
    }

    public string GetQuatilyStr()
    {
        // Wraps the raw quality description from GetQuatilyLvStr in UI string 40722; the
        // constructor appends the result to name to make fullName.
        return JSUtil.FormatUIString(40722, CfgMgr.Instance.GetHeavenWeaponQualityCfg(quatily).des);
    }

    public string GetQuatilyLvStr()
    {
        return CfgMgr.Instance.GetHeavenWeaponQualityCfg(quatily).des;
    }

    /// <summary>
    /// 得到某个技能的升级配置，表中没写则返回默认技能配置
    /// </summary>
    /// <param name="skill"></param>
    /// <returns></returns>
    public JSCSkillUpgradeCfg GetSkillUpCfg(int skill)
    {
        JSCSkillUpgradeCfg _result = null;

        // Scans only the unlocked awakening rows 1 to awakenLv. A later match overwrites an
        // earlier one, so the highest matching level wins.
        for (int i = 0; i < awakenLv; ++i)
        {
            if (CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + i + 1).skill_id == skill)
            {
                _result = CfgMgr.Instance.GetSkillUpgradeCfg(CfgMgr.Instance.GetHeavenWeaponAwakenCfg(id * 100 + i + 1).awaken_skillupgrade);
            }
        }
        if (_result == null)
            _result = CfgMgr.Instance.GetSkillUpgradeCfg(9999999);
        return _result;
    }

    /// <summary>
    /// 红点显示条件
    /// </summary>
    /// <returns></returns>
    public bool isRedHint()
    {
        // Below the unlock level nothing is checked. Above it the checks stop at the first one
        // that returns true, so their order sets what runs.
        return ALDAREX.GameDataMgr.playerData.Level >= openGodEquipAwakenLv && (isCanAwaken() || isCanRefine() || isCanStreng() || isCanUpStarOrAdvance() || godEquipData.isCanEquipGems(this));
    }

    /// <summary>
    /// 是否能觉醒
    /// </summary>
    /// <returns></returns>
    public bool isCanAwaken()
    {
        // Already at the item's awakening cap.
        if (awakenLv >= cfg.awaken_lv) return false;
        for (int i = 0; i < awakenProp.Length; i++)
        {
            // Both materials must be on hand in the required counts; the first one missing ends
            // the check.
            if (!ALDAREX.GameDataMgr.propData.IshavePropByNum(awakenProp[i], (int)awakenPropnum[i]))
                return false;
        }
        return true;
    }

    /// <summary>
    /// 是否能强化
    /// </summary>
    /// <returns></returns>
    public bool isCanStreng()
    {
        // Strengthening is capped both globally and at twice the player level, e.g. 40 at level
        // 20.
        if (strengthLv >= ALDAREX.GameDataMgr.godEquipData.maxStrengthLv || strengthLv >= (ALDAREX.GameDataMgr.playerData.Level * 2)) return false;
        uint alreadyStrong = 0;
        for (int i = 0; i < ALDAREX.GameDataMgr.godEquipData.strengthNeedProp.Length; i++)
        {
            uint number = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ALDAREX.GameDataMgr.godEquipData.strengthNeedProp[i]).num;
            if (number == 0) continue;
            // Adds up the experience the held materials are worth. Need 500 with 120 held leaves
            // 380: three of a 100-exp material make 300, then two of a 50-exp material make 400,
            // which is enough.
            alreadyStrong += (uint)(ALDAREX.GameDataMgr.godEquipData.strengthNeedPropNum[i] * number);
            if (alreadyStrong >= (needStrengExp - curStrengExp))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否能洗炼
    /// </summary>
    /// <returns></returns>
    bool isCanRefine()
    {
        // Refining needs at least one awakening level, and at least one refine slot still below
        // its cap.
        if (awakenLv <= 0) return false;
        if (refineAttCurMax >= refineAttAllMax) return false;
        for (int i = 0; i < godEquipData.refineNeedProp.Length; i++)
        {
            // Holding any one refine material is enough.
            if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)godEquipData.refineNeedProp[i]).num > 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否能进阶再造
    /// </summary>
    /// <returns></returns>
    public bool isCanUpStarOrAdvance()
    {
        // Blocked at max star or max tier, when the awakening level is below the star row's
        // awaken_level, or when the star level is below the tier row's star_level.
        if (starLv >= godEquipData.maxStarLv || awakenLv < nowStarCfg.awaken_level || advanceLv >= godEquipData.maxAdvacneLv || starLv < nowTrainCfg.star_level) return false;
        for (int i = 0; i < upStarProp.Length - 1; i++)
        {
            if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)upStarProp[i], upStarPropnum[i]) == false)
                return false;
        }
        for (int i = 0; i <advancedProp.Length - 1; i++)
        {
            if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)advancedProp[i], advancedPropnum[i]) == false)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 返回类型的宝石镶嵌位置
    /// </summary>
    /// <param name="type">物品类型 所有物属性寻找位置</param>
    /// <returns></returns>
    public int ReturnGemTypePos(int nowTab, int type)
    {
        // Returns the first empty position (id <= 0) that matches both tab and gem type, or -1
        // when every matching slot is full.
        for (int i = 0; i < godEquipData.GodGemsUnitList.Count; ++i)
        {
            if (godEquipData.GodGemsUnitList[i].gemsTab == nowTab && godEquipData.GodGemsUnitList[i].gemsType == type)
            {
                if (gemPosItemIdDic[godEquipData.GodGemsUnitList[i].gemsPos] <= 0)
                {
                    return godEquipData.GodGemsUnitList[i].gemsPos;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// 重置物品宝石镶嵌位置道具id信息
    /// </summary>
    public void ResetPosItemIDDic()
    {
        // Six positions per tab, keyed from 1: with maxTabNum 2 the keys run from 1 to 12, and all
        // are set to -1.
        for (int i = 0; i < godEquipData.maxTabNum * 6; i++)
        {
            // Existing keys are overwritten and missing ones are added, so calling this twice is
            // harmless.
            if (gemPosItemIdDic.ContainsKey(i + 1))
            {
                gemPosItemIdDic[i + 1] = -1;
            }
            else
            {
                gemPosItemIdDic.Add((i + 1), -1);
            }
        }
    }

    public void Reset()
    {
        // Only the level fields are cleared. The derived arrays keep their old values until
        // UpdateData runs again.
        strengthLv = 0;
        curStrengExp = 0;
        awakenLv = 0;
        starLv = 0;
        advanceLv = 0;
        isRrfineInfoOk = false;
        isRefine = false; 
        // Puts every slot back to the unused marker, so sort places them all by index.
        for (int i = 0; i < refineAttList.Count; ++i) refineAttList[i].refineAddValue = 10000;
        // Leaves the dictionary empty; ResetPosItemIDDic must run before allGemsLvMax or
        // ReturnGemTypePos reads it.
        gemPosItemIdDic.Clear();
    }
}
