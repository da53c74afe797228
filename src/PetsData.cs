/*
 * Client-side store of the player's pets and of the pet config tables, answering list, ownership
 * and upgrade-eligibility queries for the UI. Pets added through AddPet live both in a list, which
 * keeps an order for sorting and filtering, and in a dictionary keyed by UiId for lookup. AddPet,
 * RemovePet and Reste keep the two in step. The constructor copies the chip, awake and awake-train
 * config entries into lists once, and later lookups scan those lists. Eligibility checks combine
 * pet fields with item counts from the global prop data and config rows fetched through CfgMgr,
 * and the red-point checks chain these checks together.
 */
using UnityEngine;
using System.Collections.Generic;

//==宠物数据

public class PetsData
{
    /// <summary>
    /// Owned pets. GetPetList sorts this list in place and returns this same instance, so callers
    /// share its order.
    /// </summary>
    private System.Collections.Generic.List<PetUnit> petList = new System.Collections.Generic.List<PetUnit>();

    //宠物合成碎片
    private List<JSCPetsCfg> petChipList = new System.Collections.Generic.List<JSCPetsCfg>();

    //ID索引列表
    private System.Collections.Generic.Dictionary<string, PetUnit> petDic = new System.Collections.Generic.Dictionary<string, PetUnit>();

    //宠物升级技能道具ID
    static public uint PET_RESOLVE_ITEM_ID { get { return uint.Parse("5001007"); } }
    /// <summary>
    /// These caps are read from MaxLevelData on every access and are not cached here.
    /// </summary>
    static public int PET_MAX_LV { get { return MaxLevelData.PET_MAX_LV; } } //最大等级
    static public int PET_MAX_STAR_LV { get { return MaxLevelData.PET_MAX_STAR_LV; } }  //最大星级
    static public int PET_MAX_TRAIN_LV { get { return MaxLevelData.PET_MAX_TRAIN_LV; } } //最大培养
    /// <summary>
    /// Item ids whose owned counts CanLvupPet turns into available upgrade experience. They are
    /// parsed from config 124's string value on every access.
    /// </summary>
    static public uint[] PET_UPGRADE_ITEM_ARR { get { return JSUtil.GetArticle_Uint(CfgMgr.Instance.GetAllConfigCfg(124).string_value); } }

    #region 宠物觉醒

    //宠物获得类型
    private System.Collections.Generic.Dictionary<uint, uint> gainCountDic = new System.Collections.Generic.Dictionary<uint, uint>();
    /// <summary>
    /// Open or closed flag per gain type, written by AssinGainType. A type with no entry counts as
    /// closed in IsOpenGainType.
    /// </summary>
    private System.Collections.Generic.Dictionary<uint, bool> gainTypeDic = new System.Collections.Generic.Dictionary<uint, bool>();

    //宠物资质-->精魄数
    private System.Collections.Generic.Dictionary<uint, int> petAndExpDic = new System.Collections.Generic.Dictionary<uint, int>();

    /// <summary>
    /// Filled once by the constructor from the awake config dictionary. GetAwekeningCfgId and
    /// AwakeCharacteristic scan it linearly.
    /// </summary>
    public List<JSCPetAwakeCfg> JSCPetAwakeCfgList = new List<JSCPetAwakeCfg>();
    /// <summary>
    /// Awake-train rows, also filled once by the constructor. GetJSCPetAwakeTrainCfg and
    /// GetJSCPetAwakeTrainCfgList match them by level and petsID.
    /// </summary>
    public List<JSCPetAwakeTrainCfg> JSCPetAwakeTrainCfgList = new List<JSCPetAwakeTrainCfg>();

    static public int PET_MAX_AWAKENING_LV { get { return MaxLevelData.PET_MAX_AWAKENING_LV; } }
    static public int PET_MAX_TRAINING_LV { get { return MaxLevelData.PET_MAX_TRAINING_LV; } }

    /// <summary>
    /// Rebuilt by AwakeCharacteristic with the non-zero lock_specail_att values for one intel, and
    /// cleared by Reste.
    /// </summary>
    public List<int> awakeningList = new System.Collections.Generic.List<int>();//解锁宠物属性id

    #endregion

    /// <summary>
    /// Copies config values into local lists once. Later changes to the config dictionaries are not
    /// seen here, and Reste does not clear these lists.
    /// </summary>
    public PetsData()
    {
        foreach (var pair in CfgMgr.Instance.GetPetsCfgDic())
        {
            petChipList.Add(pair.Value);
        }

        foreach (var pair in CfgMgr.Instance.GetPetAwakeCfgDic())
        {
            JSCPetAwakeCfg petAwakeCfg = pair.Value;
            JSCPetAwakeCfgList.Add(petAwakeCfg);
        }

        foreach (var pair in CfgMgr.Instance.GetPetAwakeTrainCfgDic())
        {
            JSCPetAwakeTrainCfg awakeTrainCfg = pair.Value;
            JSCPetAwakeTrainCfgList.Add(awakeTrainCfg);
        }
    }

    //添加宠物
    public void AddPet(PetUnit ut)
    {

        // A new UiId is appended to both the list and the dictionary. An existing one is updated
        // in place through Assin, so the list keeps its original instance and no duplicate entry
        // is made.
        if (!petDic.ContainsKey(ut.UiId))
        {
            petList.Add(ut);
            petDic.Add(ut.UiId, ut);
        }
        else
        {
            petDic[ut.UiId].Assin(ut);
        }
    }

    /// <summary>
    /// 删除宠物
    /// </summary>
    /// <param name="uiId"></param>
    public void RemovePet(string uiId)
    {
        // Removes the pet from both collections, so the list and the dictionary keep holding the
        // same pets. An unknown UiId is ignored.
        if (petDic.ContainsKey(uiId))
        {
            petList.Remove(petDic[uiId]);
            petDic.Remove(uiId);
        }
    }

    /// <summary>
    /// 是否拥有此宠物
    /// </summary>
    /// <param name="uiId"></param>
    /// <returns></returns>

    public bool IsHavePet(string uiId)
    {
        return petDic.ContainsKey(uiId);
    }

    /// <summary> 是否拥有此宠物 </summary>
    ///  <param name="id">宠物ID</param>
    public bool IsHavaPet(int id)
    {
        // Matches by ItemId rather than UiId, so this is true if any copy of that pet type is
        // owned. The list is scanned linearly.
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].ItemId == id)
                return true;
        }
        return false;
    }


    /// <summary>
    /// 获得宠物实体
    /// </summary>
    /// <param name="uiId"></param>
    /// <returns></returns>
    public PetUnit GetPetUnit(string uiId)
    {
        // Returns null for an unknown UiId, and IsRedPoint checks for that.
        if (petDic.ContainsKey(uiId))
            return petDic[uiId];
        return null;
    }


    /// <summary>
    /// / 获取所有宠物列表(按品质排序)
    /// </summary>
    /// <returns></returns>
    public List<PetUnit> GetPetList()
    {
        // Sorts the shared list in place and returns it, not a copy. The order is numeric PetState
        // ascending, then higher Power, higher cfg.intel and lower ItemId.
        petList.Sort(Sort_goodTobad);
        return petList;
    }

    /// <summary>
    /// 获取所有合成碎片列表
    /// </summary>
    /// <returns></returns>
    public List<JSCPetsCfg> GetPetChipList()
    {
        // Sorts the shared chip list in place with Sort_chip, which reads current chip counts, so
        // the order can change between calls as items are gained.
        petChipList.Sort(Sort_chip);
        return petChipList;
    }

    /// <summary>
    /// 宠物重生 -->宠物列表(资质从小到大排序)
    /// </summary>
    /// <returns></returns>
    public List<PetUnit> GetPetList_beReborn()
    {
        // Builds a new list of grown-up free pets, weakest first by Sort_batTogood. The shared
        // petList is not reordered.
        List<PetUnit> retList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            //已成长的，空闲中
            if (petList[i].IsGrowUp && petList[i].PetState == PET_STATE.PS_FREE)
                retList.Add(petList[i]);
        }
        retList.Sort(Sort_batTogood);
        return retList;
    }

    /// <summary>
    /// 宠物分解 -->宠物列表(资质从小到大排序)
    /// </summary>
    /// <returns></returns>
    public List<PetUnit> GetPetList_resolve()
    {
        // Same as the rebirth list, but keeps free pets that have not grown up. Those are the same
        // pets the material lists below draw from.
        List<PetUnit> retList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            //未成长的，空闲中
            if (!petList[i].IsGrowUp && petList[i].PetState == PET_STATE.PS_FREE)
                retList.Add(petList[i]);
        }
        retList.Sort(Sort_batTogood);
        return retList;
    }


    /// <summary> 获取-战斗中的-宠物列表 </summary>
    public List<PetUnit> GetPetList_fighting()
    {
        // New unsorted list, in petList order, of pets whose state is PS_FIGHTING.
        List<PetUnit> retList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FIGHTING)
                retList.Add(petList[i]);
        }
        return retList;
    }


    /// <summary>
    /// 空闲的的宠物列表
    /// </summary>
    /// <returns></returns>
    public List<PetUnit> GetPetList_free()
    {
        // New unsorted list, in petList order, of pets whose state is PS_FREE.
        List<PetUnit> retList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FREE)
                retList.Add(petList[i]);
        }
        return retList;
    }

    /// <summary>
    /// 宠物礼记宝箱配置列表
    /// </summary>
    /// <returns></returns>
    public List<JSCPetGainBoxCfg> GetPetGainBoxCfgList()
    {
        // Copies every gain-box config value and sorts the copies by id, so the result does not
        // depend on dictionary enumeration order.
        List<JSCPetGainBoxCfg> retList = new List<JSCPetGainBoxCfg>();
        Dictionary<int, JSCPetGainBoxCfg>.Enumerator boxEmerator = CfgMgr.Instance.GetPetGainBoxCfgDic().GetEnumerator();
        while (boxEmerator.MoveNext())
        {
            retList.Add(boxEmerator.Current.Value);
        }

        retList.Sort(delegate (JSCPetGainBoxCfg a, JSCPetGainBoxCfg b)
        {
            return JSUtil.CompareTo(a.id, b.id);
        });
        return retList;
    }

    /// <summary>
    /// 宠物获得方式配置列表
    /// </summary>
    /// <returns></returns>
    public List<JSCPetGainCfg> GetPetGainCfgList()
    {
        // Sorted by id ascending. DefaultOpenGainType and GoodOpenGainType rely on this order.
        List<JSCPetGainCfg> retList = new List<JSCPetGainCfg>();
        Dictionary<int, JSCPetGainCfg>.Enumerator boxEmerator = CfgMgr.Instance.GetPetGainCfgDic().GetEnumerator();
        while (boxEmerator.MoveNext())
        {
            retList.Add(boxEmerator.Current.Value);
        }

        retList.Sort(delegate (JSCPetGainCfg a, JSCPetGainCfg b)
        {
            return JSUtil.CompareTo(a.id, b.id);
        });
        return retList;
    }


    /// <summary>
    /// 升级所需宠物
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="ownId"></param>
    /// <returns></returns>
    public List<string> GetPetMaterialList(int itemId, string ownId)
    {
        // A pet counts as material when it has the same ItemId, is not the pet being upgraded
        // (ownId), is free and has not grown up. The method returns UiIds, and CanStarupPet uses
        // only their count.
        List<string> matStrList = new List<string>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].ItemId == itemId && ownId != petList[i].UiId && petList[i].PetState == PET_STATE.PS_FREE && !petList[i].IsGrowUp)
            {
                matStrList.Add(petList[i].UiId);
            }
        }
        return matStrList;
    }


    //默认开启的宠物获得方式
    public int DefaultOpenGainType
    {
        get
        {
            // Returns the lowest-id row whose default_open_state is 1, or 0 when no row has it.
            List<JSCPetGainCfg> cfgList = GetPetGainCfgList();
            for (int i = 0; i < cfgList.Count; i++)
            {
                if (cfgList[i].default_open_state == 1)
                    return cfgList[i].id;
            }
            return 0;
        }
    }

    //最优秀的宠物获得方式
    public int GoodOpenGainType
    {
        get
        {
            // Takes the last row after the ascending sort, which is the highest id. An empty
            // config list makes the index -1, and the list indexer throws.
            List<JSCPetGainCfg> cfgList = GetPetGainCfgList();
            return cfgList[cfgList.Count - 1].id;
        }
    }

    /// <summary>
    /// 根据获得渠道索引获取总次数
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public uint GetGainCount(uint type)
    {
        // Sums the counts of every stored type whose key is greater than or equal to type. For
        // example, counts {1:2, 2:3, 3:4} with type 2 give 3 + 4 = 7, and type 0 sums all of them.
        uint retCount = 0;
        Dictionary<uint, uint>.Enumerator emerator = gainCountDic.GetEnumerator();
        while (emerator.MoveNext())
        {
            if (emerator.Current.Key >= type)
                retCount += emerator.Current.Value;
        }
        return retCount;
    }

    public void AssinGainCount(uint type, uint count)
    {
        // Replaces any earlier count for this type; it does not add to it.
        if (gainCountDic.ContainsKey(type))
        {
            gainCountDic[type] = count;
        }
        else
        {
            gainCountDic.Add(type, count);
        }
    }

    public void AssinGainType(uint type, bool isOpen)
    {
        if (gainTypeDic.ContainsKey(type))
        {
            gainTypeDic[type] = isOpen;
        }
        else
        {
            gainTypeDic.Add(type, isOpen);
        }
    }

    //指定类型是否开启
    public bool IsOpenGainType(uint type)
    {
        // An unseen type gives false; the dictionary is not read with a missing key.
        return gainTypeDic.ContainsKey(type) && gainTypeDic[type];
    }




    //排序（战斗中 > 空闲中-》战力从大到小 -》智慧从大到小 -》ID从小到大）
    static public int Sort_goodTobad(PetUnit a, PetUnit b)
    {
        // PetState is compared by its numeric enum value. Ties go to higher Power, then higher
        // cfg.intel, then lower ItemId.
        int ret = JSUtil.CompareTo((int)a.PetState, (int)b.PetState);
        if (ret == 0) ret = JSUtil.CompareTo(b.Power, a.Power);
        if (ret == 0) ret = JSUtil.CompareTo(b.cfg.intel, a.cfg.intel);
        if (ret == 0) ret = JSUtil.CompareTo(a.ItemId, b.ItemId);
        return ret;
    }
    //排序（战斗中 > 空闲中-》战力从小到大 -》智慧从小到大 -》ID从小到大）
    static public int Sort_batTogood(PetUnit a, PetUnit b)
    {
        // Same state ordering as Sort_goodTobad, but Power and intel run ascending, so weaker pets
        // come first within each state.
        int ret = JSUtil.CompareTo((int)a.PetState, (int)b.PetState);
        if (ret == 0) ret = JSUtil.CompareTo(a.Power, b.Power);
        if (ret == 0) ret = JSUtil.CompareTo(a.cfg.intel, b.cfg.intel);
        if (ret == 0) ret = JSUtil.CompareTo(a.ItemId, b.ItemId);
        return ret;
    }

    //排序（可合成 -》资质从大到小 -》已拥有碎片从大到小 -》ID从小到大）
    static public int Sort_chip(JSCPetsCfg a, JSCPetsCfg b)
    {
        // Owned chip counts come from the prop data for each config's compose chip id, read on
        // every comparison.
        int aOwn = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)a.compose_chipId).num;
        int bOwn = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)b.compose_chipId).num;

        // Priority maps each side to 1 (enough chips) or -1, so composable and non-composable
        // entries form two groups. For example, needing 10 and owning 12 gives 1, and needing 20
        // and owning 5 gives -1.
        int ret = JSUtil.CompareTo(Priority(b.compose_chip_num,bOwn),Priority(a.compose_chip_num, aOwn));
        if (ret == 0)
        {
            // Within a group, intel and then owned chip count are compared with b before a. The
            // final id tie-break below passes a before b.
            ret = JSUtil.CompareTo(b.intel, a.intel);
            if (ret == 0)
            {
                ret = JSUtil.CompareTo(bOwn, aOwn);
            }
        }
        
        if (ret == 0) ret = JSUtil.CompareTo(a.id, b.id);
        return ret;
    }
    //排序（状态 -》ID从小到大 -》智慧从小到大）
    static public int Sort_MinToMax(PetUnit a, PetUnit b)
    {
        // Orders by state, then ItemId, then intel, so copies of the same pet type sit together.
        // GetPetTrainingList uses this sort.
        int ret = JSUtil.CompareTo((int)a.PetState, (int)b.PetState);
        if (ret == 0) ret = JSUtil.CompareTo(a.ItemId, b.ItemId);
        if (ret == 0) ret = JSUtil.CompareTo(a.cfg.intel, b.cfg.intel);
        return ret;
    }

    /// <summary>
    /// 有可合成的
    /// </summary>
    /// <returns></returns>
    public bool IsHaveComposePet()
    {
        // Returns true as soon as any chip config has enough chips owned, and false for an empty
        // chip list.
        for (int i = 0; i < petChipList.Count; i++)
        {
            if (CanCompose(petChipList[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有宠物可升级
    /// </summary>
    /// <returns></returns>
    public bool IsHaveLvupPet()
    {
        // Only fighting pets are considered here, as in the star and train checks below.
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FIGHTING && CanLvupPet(petList[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有宠物可升星
    /// </summary>
    /// <returns></returns>
    public bool IsHaveStarupPet()
    {
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FIGHTING && CanStarupPet(petList[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有宠物可升培养
    /// </summary>
    /// <returns></returns>
    public bool IsHaveTrainupPet()
    {
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FIGHTING && CanTrainupPet(petList[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有空闲中宠物
    /// </summary>
    /// <returns></returns>
    public bool IsHaveFreeStatePet()
    {
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].PetState == PET_STATE.PS_FREE)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 是否有可觉醒的宠物
    /// </summary>
    /// <returns></returns>
    public bool IsHaveAwakeningPet()
    {
        for (int i = 0; i < petList.Count; i++)
        {
            // A pet reaches CanAwakeningPet if it is fighting or has intel below 5.
            // CanAwakeningPet rejects intel below 5, so only fighting pets with intel 5 or more
            // can make this true.
            if (petList[i].PetState == PET_STATE.PS_FIGHTING || petList[i].cfg.intel < 5)
            {
                if (CanAwakeningPet(petList[i]))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有宠物红点
    /// </summary>
    /// <param name="wearPetId">当前装备的宠物id</param>
    /// <returns></returns>
    public bool IsRedPoint(string wearPetId)
    {
        // With no worn pet, any free pet raises the red point. Otherwise only the worn pet's
        // level, star or train upgrades count, and an unknown id gives false.
        if (string.IsNullOrEmpty(wearPetId))
            return IsHaveFreeStatePet();

        PetUnit petUnit = GetPetUnit(wearPetId);
        if (petUnit == null)
            return false;
       
        return CanLvupPet(petUnit) || CanStarupPet(petUnit) || CanTrainupPet(petUnit);
    }


    /// <summary>
    /// 指定合成信息是否可合成
    /// </summary>
    /// <param name="cfg"></param>
    /// <returns></returns>
    public bool CanCompose(JSCPetsCfg cfg)
    {
        // Owning exactly compose_chip_num chips is enough.
        PropUnit chipProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.compose_chipId);
        //碎片足够
        return chipProp.num >= cfg.compose_chip_num;
    }

    /// <summary>
    /// 指定宠物是否可升级
    /// </summary>
    /// <param name="ut"></param>
    public bool CanLvupPet(PetUnit ut)
    {
        //   等级是否足够
        int sumUpLv = 0;
        // Finds the highest level whose upgrade row's star_term does not exceed StarLv, stopping
        // at the first row that needs more stars. For example, star terms 0, 0, 1, 2 for levels 1
        // to 4 with StarLv 1 give sumUpLv 3, and a pet at level 3 or above then cannot level up.
        for (int i = 1; i <= PET_MAX_LV; i++)
        {
            if (CfgMgr.Instance.GetPetUpgradeCfg(ut.GetUpgradeCfgId((uint)i)).star_term > ut.StarLv)
                break;
            sumUpLv = i;
        }
        if (ut.Level >= sumUpLv) {
            return false;
        }

        //精华是否足够
        int curLvHasExp = 0;
        // Adds num × add_value over every upgrade item and compares the total with the missing
        // experience, UpExp - Exp. For example, 5 items of 100 and 2 of 500 give 1500, which
        // covers a gap of 1500 or less.
        for (int j = 0; j < PET_UPGRADE_ITEM_ARR.Length; j++)
        {
            PropUnit item = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(PET_UPGRADE_ITEM_ARR[j]);
            curLvHasExp += ((int)item.num * item.config.add_value);
        }
        if (curLvHasExp >= (ut.UpExp - ut.Exp))
            return true;

        return false;
    }


    /// <summary>
    /// 指定宠物是否可升星
    /// </summary>
    /// <param name="ut"></param>
    public bool CanStarupPet(PetUnit ut)
    {
        // Checks run in order: the star cap, the current star row's level_term, the cost_item1
        // count, and then the number of free, non-grown copies of cost_item2 other than this pet.
        // The first failing check returns false.
        if (ut.StarLv >= PET_MAX_STAR_LV) {
            return false;
        }
        int starUpCfgId = ut.GetStarUpCfgId(ut.StarLv);
        JSCPetUpStarCfg starUp = CfgMgr.Instance.GetPetUpStarCfg(starUpCfgId);

        //玩家等级
        if (ut.Level < starUp.level_term)
            return false;

        //进阶道具
        PropUnit upProp1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)starUp.cost_item1);
        if (upProp1.num < starUp.cost_num1)
            return false;
        //材料宠物
        int matCount = GetPetMaterialList(starUp.cost_item2, ut.UiId).Count;
        if (matCount < starUp.cost_num2)
            return false;

        return true;
    }

    /// <summary>
    /// 指定宠物是否可提升培养等级
    /// </summary>
    /// <param name="ut"></param>
    public bool CanTrainupPet(PetUnit ut)
    {
        // Checks run in order: the train cap, the current train row's level_limit, then the item
        // count. Exactly itemnum owned is enough.
        if (ut.TrainLv >= PET_MAX_TRAIN_LV) return false;

        int trainCtrCfgId = ut.GetTrainCtrCfgId(ut.TrainLv);
        JSCPetTrainCtrCfg trainCfg = CfgMgr.Instance.GetPetTrainCtrCfg(trainCtrCfgId);
        if (ut.Level < trainCfg.level_limit) return false;
        //消耗道具数量足够
        PropUnit trainProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)trainCfg.item);
        if (trainProp.num < trainCfg.itemnum)
            return false;
        return true;
    }

    /// <summary>
    /// 指定宠物是否可觉醒
    /// </summary>
    /// <param name="ut"></param>
    public bool CanAwakeningPet(PetUnit ut)
    {
        // Pets below intel 5 or at the awake cap cannot awaken. The config row is chosen by the
        // current awake level together with intel.
        if (ut.awakeLv >= PET_MAX_AWAKENING_LV || ut.cfg.intel < 5) return false;

        int awekeningId = GetAwekeningCfgId(ut.awakeLv, ut.cfg.intel);
        JSCPetAwakeCfg petAwakeCfg = CfgMgr.Instance.GetPetAwakeCfg(awekeningId);

        // Also needs enough of the awake item, at least petsNum free non-grown copies of the same
        // pet type other than this one, and at least the row's starLevel.
        PropUnit petPorp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petAwakeCfg.itemID);
        if (petPorp.num < petAwakeCfg.itemNum)
            return false;

        int matCount = GetPetAwakeningList(ut.ItemId, ut.UiId).Count;
        if (matCount < petAwakeCfg.petsNum)
            return false;

        if (ut.StarLv < petAwakeCfg.starLevel)
            return false;

        return true;
    }

    /// <summary>
    /// 检测是否可以驯养宠物
    /// </summary>
    /// <param name="ut"></param>
    /// <returns></returns>
    public bool CanTrainingPet(PetUnit ut)
    {
        // The train row for the current domesticate level and this pet type supplies the exp
        // target and needAwakeLevel used below.
        JSCPetAwakeTrainCfg petAwakeTrainCfg = GetJSCPetAwakeTrainCfg((int)ut.domesticateLv, ut.ItemId);
        if (ut.domesticateLv >= PET_MAX_AWAKENING_LV && ut.domesticateExp >= petAwakeTrainCfg.exp) return false;

        //是否有可驯养宠物
        if (GetPetTrainingList().Count <= 0) return false;

        //检测当前经验、觉醒等级是否满足升级驯养等级需求
        if (ut.domesticateLv <= PET_MAX_TRAINING_LV && ut.domesticateExp < petAwakeTrainCfg.exp && ut.awakeLv >= petAwakeTrainCfg.needAwakeLevel)
            return true;
        return false;
    }

    /// <summary>
    /// 使用突破（可习得技能）
    /// </summary>
    /// <param name="ut"></param>
    /// <returns></returns>
    public bool CanBreakRoundPet(PetUnit ut)
    {
        //等级是否达到上限
        if (ut.domesticateLv >= PET_MAX_TRAINING_LV) return false;

        // Breaking through needs a training candidate, at least one of each of the row's two
        // items, and non-zero copper. It is offered only when exp has reached the row's target
        // below the training cap, which is the opposite of CanTrainingPet, where exp must still be
        // below the target.
        JSCPetAwakeTrainCfg petAwakeTrainCfg = GetJSCPetAwakeTrainCfg((int)ut.domesticateLv, ut.ItemId);
        PropUnit breakItem1 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petAwakeTrainCfg.itemID1);
        PropUnit breakItem2 = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)petAwakeTrainCfg.itemID2);
        if (GetPetTrainingList().Count <= 0 || breakItem1.num == 0 || breakItem2.num == 0 || ALDAREX.GameDataMgr.playerData.Copper == 0)
            return false;
        if (ut.domesticateLv >= PET_MAX_AWAKENING_LV && ut.domesticateExp >= petAwakeTrainCfg.exp) return false;
        if (ut.domesticateLv < PET_MAX_TRAINING_LV && ut.domesticateExp >= petAwakeTrainCfg.exp)
            return true;

        return false;
    }

    //重置客户端宠物数据
    public void Reste()
    {
        // Clears pets, gain data, intel-to-exp values and unlock ids. The config-derived lists
        // built by the constructor stay.
        petList.Clear();
        petDic.Clear();
        gainCountDic.Clear();
        gainTypeDic.Clear();
        petAndExpDic.Clear();
        awakeningList.Clear();
    }

    //设置资质等级图标
    static public void SetGrade(UISprite grade1, UISprite grade2, int intel)
    {
        // Shows grade1 and hides grade2 before picking the sprite by intel 1 to 6. Any other intel
        // keeps grade1's previous sprite name.
        if (grade1 != null) grade1.gameObject.SetActive(true);
        if (grade2 != null) grade2.gameObject.SetActive(false);
        switch (intel)
        {
            case 1: grade1.spriteName = "a"; break;//a
            case 2: grade1.spriteName = "s"; break;//s
            case 3: grade1.spriteName = "s+"; break;//s+
            case 4: grade1.spriteName = "ss"; break;//ss
            case 5: grade1.spriteName = "SSS"; break;//sss
            case 6: grade1.spriteName = "EX"; break; //EX
        }
        //图片大小根据图片中原始尺寸修改大小
        grade1.MakePixelPerfect();
    }

    //获取图标底图
    static public string GetIconBasemap(int quatily)
    {
        // Qualities 1 to 6 map to background sprite names, and any other value gives an empty
        // string.
        switch (quatily)
        {
            case 1: return "jianbiandiban_lanse";//蓝色
            case 2: return "jianbiandiban_zise";//紫色
            case 3: return "jianbiandiban_chengse";//橙色
            case 4: return "jianbiandiban_hongse";//红色
            case 5: return "jianbiandiban_caise";//彩色
            case 6: return "jianbiandiban_ex";//ex
        }
        return "";
    }
    //获取图标外框
    static public string GetIconOuterfram(int quatily)
    {
        // Qualities 1 to 6 map to frame sprite names, and any other value gives an empty string.
        switch (quatily)
        {
            case 1: return "tubiaopinzhi_lanse";//蓝色
            case 2: return "tubiaopinzhi_zise";//紫色
            case 3: return "tubiaopinzhi_chengse";//橙色
            case 4: return "tubiaopinzhi_hongse";//红色
            case 5: return "tubiaopinzhi_caise";//彩色
            case 6: return "tubiaopinzhi_ex";//ex
        }
        return "";
    }
    //获取状态标
    static public string GetPetState(PET_STATE state)
    {
        // Only the fighting state has a marker sprite. Every other state gets an empty string.
        switch (state)
        {
            case PET_STATE.PS_FIGHTING: return "zhuangtai_yishangzhe";//出战状态
        }
        return "";
    }
    /// <summary>
    /// 获取道具名称文本
    /// </summary>
    /// <param name="name"></param>
    /// <param name="quatily"></param>
    /// <param name="trainLv"></param>
    /// <returns></returns>
    static public string GetPetName(string name, int quatily, int trainLv)
    {
        // Train level 0 shows the bare name. Otherwise the text is name+trainLv, for example name
        // "Wolf" with trainLv 3 gives "Wolf+3", colored by quality. An unknown quality returns an
        // empty string in both branches.
        if (trainLv == 0)
        {
            switch (quatily)
            {
                case 1: return JSUtil.GetBlueTxt(name);
                case 2: return JSUtil.GetPurpleTxt(name);
                case 3: return JSUtil.GetOrangeTxt(name);
                case 4: return JSUtil.GetRedTxt(name);
                case 5: return JSUtil.GetSuperOrangeTxt(name);
                case 6: return JSUtil.GetExTxt(name);
                default: return "";
            }
        }
        else//大于0级后显示宠物等级
        {
            switch (quatily)
            {
                case 1: return JSUtil.GetBlueTxt(EString.EFormat("{0}+{1}", name, trainLv));
                case 2: return JSUtil.GetPurpleTxt(EString.EFormat("{0}+{1}", name, trainLv));
                case 3: return JSUtil.GetOrangeTxt(EString.EFormat("{0}+{1}", name, trainLv));
                case 4: return JSUtil.GetRedTxt(EString.EFormat("{0}+{1}", name, trainLv));
                case 5: return JSUtil.GetSuperOrangeTxt(EString.EFormat("{0}+{1}", name, trainLv));
                case 6: return JSUtil.GetExTxt(EString.EFormat("{0}+{1}", name, trainLv));
                default: return "";
            }
        }
    }

    static public void SetPetName(UILabel uiLabel, string name, int quatily, int trainLv)
    {
        uiLabel.text = GetPetName(name, quatily, trainLv);

        // Qualities 1 to 4 turn the gradient off. Qualities 5 and 6 turn it on with a red bottom
        // and a yellow or purple top. Any other value leaves the label's gradient settings as they
        // were.
        switch (quatily)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                uiLabel.applyGradient = false;
                break;
            case 5:
                uiLabel.applyGradient = true;
                uiLabel.gradientTop = new Color(1, 1, 0);
                uiLabel.gradientBottom = new Color(1, 0 , 0);
                break;

            case 6:
                uiLabel.applyGradient = true;
                uiLabel.gradientTop = new Color(138.0f/ 255.0f, 0, 1 );
                uiLabel.gradientBottom = new Color(1, 0, 0);
                break;
        }
    }

    /// <summary>
    /// 获取对应觉醒等级与资质对应的id
    /// </summary>
    /// <param name="awakeLv"></param>
    /// <param name="quatily"></param>
    /// <returns>int</returns>
    public int GetAwekeningCfgId(uint awakeLv, int quatily)
    {
        // The first row with matching awakeLevel and intel wins. If none matches, the method logs
        // and returns -1.
        for (int i = 0; i < JSCPetAwakeCfgList.Count; i++)
        {
            if (JSCPetAwakeCfgList[i].awakeLevel == (int)awakeLv && JSCPetAwakeCfgList[i].intel == quatily)
            {
                return JSCPetAwakeCfgList[i].id;
            }
        }

        EDebug.Log(awakeLv + "***DataError:Pet_awake表中没有此觉醒等级数据，数据不一致,返回-1");
        return -1;
    }

    /// <summary>
    /// 觉醒所需宠物
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="ownId"></param>
    /// <returns></returns>
    public List<string> GetPetAwakeningList(int itemId, string ownId)
    {
        // Same filter as GetPetMaterialList: same ItemId, not ownId, free and not grown up.
        List<string> matStrList = new List<string>();
        for (int i = 0; i < petList.Count; i++)
        {
            if (petList[i].ItemId == itemId && ownId != petList[i].UiId && petList[i].PetState == PET_STATE.PS_FREE && !petList[i].IsGrowUp)
            {
                matStrList.Add(petList[i].UiId);
            }
        }
        return matStrList;
    }


    /// <summary>
    /// 宠物觉醒特性
    /// </summary>
    /// <param name="intel"></param>
    public void AwakeCharacteristic(int intel)
    {
        // Rebuilds awakeningList from scratch, in config list order, with every non-zero
        // lock_specail_att for the given intel.
        awakeningList.Clear();
        for (int i = 0; i < JSCPetAwakeCfgList.Count; i++)
        {
            if (JSCPetAwakeCfgList[i].lock_specail_att != 0 && JSCPetAwakeCfgList[i].intel == intel)
            {
                awakeningList.Add(JSCPetAwakeCfgList[i].lock_specail_att);
            }
        }
    }
    /// <summary>
    /// 获取宠物属性解锁信息
    /// </summary>
    /// <param name="awakeAttId"></param>
    /// <returns></returns>
    public int AwakeningSpecailAtt(int awakeAttId, int intel)
    {
        // Walks config ids upward from this intel's awake-level-0 row, which relies on rows for
        // one intel having consecutive ids. It returns the awakeLevel of the first row whose
        // lock_specail_att matches, or -1 after logging when none does.
        for (int i = GetAwekeningCfgId(0, intel); i <= GetAwekeningCfgId(0, intel) + PET_MAX_AWAKENING_LV; i++)
        {

            if (CfgMgr.Instance.GetPetAwakeCfg(i).lock_specail_att == awakeAttId)
            {
                int awakeLv = CfgMgr.Instance.GetPetAwakeCfg(i).awakeLevel;
                return awakeLv;
            }
        }
        EDebug.Log(EString.EFormat("Pet_awake表中id:{0}->{1}中没有lock_specail_att:{2}的解锁信息", GetAwekeningCfgId(0, intel), GetAwekeningCfgId(0, intel) + PET_MAX_AWAKENING_LV - 1, awakeAttId));
        return -1;
    }


    /// <summary>
    /// 驯养所需宠物
    /// 此方法不传ownId代表前往获得指定有驯养需求的宠物列表
    /// 传入ownId代表前往获得驯养的宠物列表
    /// </summary>
    /// <param name="ownId"></param>
    /// <returns></returns>
    public List<PetUnit> GetPetTrainingList(string ownId = null)
    {
        // Candidates are free, not grown up and above intel 3. When ownId is given, that pet is
        // dropped, and the result is sorted by Sort_MinToMax.
        List<PetUnit> retList = new List<PetUnit>();
        for (int i = 0; i < petList.Count; i++)
        {
            //未成长的，空闲中资质在3以上
            if (petList[i].PetState == PET_STATE.PS_FREE && !petList[i].IsGrowUp && petList[i].cfg.intel > 3)
                retList.Add(petList[i]);
        }
        for (int i = 0; i < retList.Count; i++)
        {
            if (retList[i].UiId == ownId)
                retList.Remove(retList[i]);
        }
        retList.Sort(Sort_MinToMax);
        return retList;
    }

    /// <summary>
    /// 获取指定宠物具有的数量(通过宠物ID)
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public uint GetPetNum(uint id,string ownId)
    {
        // Counts training candidates, with ownId left out, whose cfg.id equals id.
        uint count = 0;
        List<PetUnit> list = new List<PetUnit>();
        list = GetPetTrainingList(ownId);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].cfg.id == id)
            {
                count++;
            }
        }
        return count;
    }


    /// <summary>
    /// 不同资质获取精魄
    /// </summary>
    public void PetIntelAndExp()
    {
        // Parses config 1307's string as key:value pairs separated by ';'. For example,
        // "4:10;5:20" maps intel 4 to 10 and intel 5 to 20. A later duplicate key overwrites an
        // earlier one, and a malformed pair makes Parse throw. This must run before PetAddExp can
        // return values.
        string[] intelArry = CfgMgr.Instance.GetAllConfigCfg(1307).string_value.Split(';');
        uint key = 0;
        int value = 0;
        for (int i = 0; i < intelArry.Length; i++)
        {
            key = uint.Parse(intelArry[i].Split(':')[0]);
            value = int.Parse(intelArry[i].Split(':')[1]);
            if (petAndExpDic.ContainsKey(key))
            {
                petAndExpDic[key] = value;
            }
            else
            {
                petAndExpDic.Add(key, value);
            }
        }
    }

    /// <summary>
    /// 通过宠物资质获取可提升精魄
    /// </summary>
    /// <param name="petIntel"></param>
    /// <returns></returns>
    public int PetAddExp(uint petIntel)
    {
        if (petAndExpDic.Count <= 0 || petAndExpDic == null)
        {
            EDebug.Log("***DataError:petAndExpDic为null");
            return -1;
        }
        // Returns -1 with a log both when the table is empty and when this intel is missing, so
        // callers must treat -1 as having no value.
        if (petAndExpDic.ContainsKey(petIntel))
        {
            return petAndExpDic[petIntel];
        }
        else
        {
            EDebug.Log("***DataError:petAndExpDic中没有此资质数据");
            return -1;
        }
    }

    /// <summary>
    /// 根据传入的宠物ID查询该宠物的资质
    /// </summary>
    /// <param name="petID"></param>
    /// <returns>int</returns>
    public int PetIDAddIntel(int petID)
    {
        // Searches only training candidates by cfg.propId, so an owned pet outside that set still
        // returns -1.
        List<PetUnit> list = new List<PetUnit>();
        list = GetPetTrainingList();    //获取的空闲的，没成长的，资质大于3的宠物列表
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].cfg.propId == petID)
            {
                return list[i].cfg.intel;
            }
        }
        EDebug.Log("***DataError:传入的宠物ID或者可驯养宠物List数据错误");
        return -1;
    }

    /// <summary>
    /// 通过宠物等级，宠物ID获取该等级对应的精魄，需要的觉醒等级
    /// </summary>
    /// <param name="trainningLv"></param>
    /// <param name="petID"></param>
    /// <returns>JSCPetAwakeTrainCfg</returns>
    public JSCPetAwakeTrainCfg GetJSCPetAwakeTrainCfg(int trainningLv, int petID)
    {
        // Linear search on level and petsID. The method logs and returns null when no row matches.
        for (int i = 0; i < JSCPetAwakeTrainCfgList.Count; i++)
        {
            if (JSCPetAwakeTrainCfgList[i].level == trainningLv && JSCPetAwakeTrainCfgList[i].petsID == petID)
            {
                return JSCPetAwakeTrainCfgList[i];
            }
        }
        EDebug.Log("***DataError:宠物等级or宠物道具ID错误，与表中不匹配");
        return null;
    }


    static public int Priority(int compose_chip_num, int nowNum)
    {
        // Returns 1 when enough chips are owned, with equal counts counting as enough, and -1
        // otherwise.
        if (nowNum >= compose_chip_num)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }


    /// <summary>
    /// 接收传递进来的宠物卡牌ID的List
    /// 根据此List查询该卡牌中是否有资质是SSS的宠物
    /// 有返回true,没有返回false
    /// </summary>
    /// <param name="UidList"></param>
    /// <returns></returns>
    public bool IsUseSSSPet(List<string> UidList)
    {
        // Returns true if any listed pet has intel 5 or above. Each UiId must belong to an owned
        // pet, because GetPetUnit returns null otherwise.
        for (int i = 0; i < UidList.Count; i++)
        {
            //如果资质大于等于5，直接返回TRUE
            if (GetPetUnit(UidList[i]).cfg.intel >= 5)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 查询该宠物的所有驯养信息
    /// </summary>
    /// <param name="petID"></param>
    /// <returns></returns>
    public List<JSCPetAwakeTrainCfg> GetJSCPetAwakeTrainCfgList(int petID)
    {
        // Collects every train row for the pet type in config order. An empty result is logged and
        // returned as null, not as an empty list.
        List<JSCPetAwakeTrainCfg> list = new List<JSCPetAwakeTrainCfg>();
        for (int i = 0; i < JSCPetAwakeTrainCfgList.Count; i++)
        {
            if (JSCPetAwakeTrainCfgList[i].petsID == petID)
            {
                list.Add(JSCPetAwakeTrainCfgList[i]);
            }
        }
        if (list.Count > 0)
        {
            return list;
        }
        else
        {
            EDebug.Log("***DataError:宠物等级or宠物道具ID错误，与表中不匹配");
            return null;
        }
    }
}
