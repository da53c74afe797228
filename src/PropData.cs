/*
 * Keeps the player's bag of items from the ItemInfo table as two stores: an ordered list and an
 * id-keyed dictionary. Only AddPropUnitInList adds to them and only Reset clears them, so each
 * stored unit appears once in both. The getters filter that list by PROP_TYPE and a non-zero num,
 * copy the matches into a new list and sort it with one of the private comparison methods, so the
 * stored order is never changed. Count, affordability and max-count lookups send currency ids to
 * fields on GameDataMgr.playerData and all other ids to the bag. Separate reward queues are filled
 * by the AddReward methods, read front-first by the GetRewards…AtList methods and emptied by
 * ClearRewardsList or Reset.
 */
using UnityEngine;
using System.Collections.Generic;
//背包ItemInfo表的所有类型道具管理
public class PropData
{
    /// <summary>
    /// This is a readonly instance field, not a const, so it can only be read through a PropData
    /// instance.
    /// </summary>
    public readonly int WANNENG_CHIP_ID = 2031008;                                        //万能碎片ID
    /// <summary>
    /// Holds units in the order they were first added; every getter below scans this list.
    /// </summary>
    private List<PropUnit> _propList;
    /// <summary>
    /// Holds the same units keyed by id. AddPropUnitInList checks it to choose between appending
    /// and updating num, which keeps each id to one entry in _propList.
    /// </summary>
    private Dictionary<uint, PropUnit> _propDic;
    public LayoutType layoutType;

    /// <summary>
    /// Holds copies made by AddRewardsList, and GetRewardsList hands this list out directly.
    /// </summary>
    private List<PropUnit> _rewardsList;
    /// <summary>
    /// A first-in, first-out queue: AddRewardHallowsList appends and GetRewardsHallowsAtList takes
    /// from index 0.
    /// </summary>
    private List<HallowsRewardUnit> _rewardsHallowsList;
    private List<LoyaltySoulUnit> _rewardLoyaltySoulList;

    /// <summary>
    /// The constructor copies these three ids into TreasureArr in blue, purple, orange order.
    /// </summary>
    public const uint buleTreasure = 3080111;
    public const uint purpleTreasure = 3080121;
    public const uint orangeTreasure = 3080131;

    /// <summary>
    /// The array is public and can be written to, so the constructor's order holds only until a
    /// caller replaces an entry.
    /// </summary>
    public uint[] TreasureArr = new uint[3];
    /// <summary>
    /// From here to rechangeActivityTask the fields hold tips, item-use and reward-panel state for
    /// callers. Of these, only rewardStr is touched in this class, and only by ClearRewardsList.
    /// </summary>
    public TIPS_TYPE curtipsType;
    public Vector3 curtipsPos;
    public bool IsAllowShowHeroModel = true;                                               //是否允许显示英雄模型
    public int curTipsID;
    public int curPropID;
    public int curPropNum;
    public string UsingRes;
    public string UsActive;
    public uint usingPropID;
    public int usingPropNum;
    /// <summary>
    /// ClearRewardsList sets this back to empty, but Reset leaves it unchanged.
    /// </summary>
    public string rewardStr = "";
    public string tipsStr;
    public string tipsInfoStr;
    public int rewardChoiceIndex = 0;
    public UsingPropFaceType usingPropFaceType = UsingPropFaceType.Prop;
    public ActivityTaskUnit rechangeActivityTask;

    public RewardPanelType curRewardPanelType = RewardPanelType.UNIVERSAL;

    /// <summary>
    /// Nothing in this class reads these exchange fields; exchangeNumMax starts at 999.
    /// </summary>
    public bool isExchangeChip = false;
    public int exchangeID = 0;
    public int exchangeNumMax = 999;

    /// <summary>
    /// Creates every collection up front, so no method here needs a null check on them.
    /// </summary>
    public PropData()
    {
        _propList = new List<PropUnit>();
        _propDic = new Dictionary<uint, PropUnit>();
        _rewardsList = new List<PropUnit>();
        _rewardsHallowsList = new List<HallowsRewardUnit>();
        _rewardLoyaltySoulList = new List<LoyaltySoulUnit>();

        TreasureArr[0] = buleTreasure;
        TreasureArr[1] = purpleTreasure;
        TreasureArr[2] = orangeTreasure;
    }
    //获得道具列表
    public List<PropUnit> GetPropList()
    {
        // Returns the stored list itself, not a copy. Adding or removing through it would leave
        // _propDic out of step.
        return _propList;
    }

    /// <summary>
    /// 获取道具界面道具列表
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPropItemList()
    {
        // Builds a new list from units whose Type is one of the bag-page types below. Types not
        // listed, such as PT_EQUIP_CHIP, PT_GODEQUIP and PT_GAMSTONE, are returned by the other
        // getters in this class.
        List<PropUnit> beiBaoList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_TILI || _propList[i].Type == PROP_TYPE.PT_JINGLI ||
                _propList[i].Type == PROP_TYPE.PT_CHIP_BOX || _propList[i].Type == PROP_TYPE.PT_EQUIP_JINGLIAN ||
                _propList[i].Type == PROP_TYPE.PT_PUTONG || _propList[i].Type == PROP_TYPE.PT_HERO_EXP ||
                _propList[i].Type == PROP_TYPE.PT_BAOWU_JINGLIAN || _propList[i].Type == PROP_TYPE.PT_JINBI ||
                _propList[i].Type == PROP_TYPE.PT_YUANBAO || _propList[i].Type == PROP_TYPE.PT_NONWAR ||
                _propList[i].Type == PROP_TYPE.PT_BAOWUDAIZI || _propList[i].Type == PROP_TYPE.PT_CHOICEBOX ||
                _propList[i].Type == PROP_TYPE.PT_ALLBOX || _propList[i].Type == PROP_TYPE.PT_LINGYUBOX ||
                _propList[i].Type == PROP_TYPE.PT_GODEQUIP_STRENGTH || _propList[i].Type == PROP_TYPE.PT_VIP_ADD_EXP ||
                _propList[i].Type == PROP_TYPE.PT_ACCUMULATED || _propList[i].Type == PROP_TYPE.PT_TOYUANSTONE ||
                _propList[i].Type == PROP_TYPE.PT_SMALLCHONGZHI || _propList[i].Type == PROP_TYPE.PT_HAOHUASIGN ||
                _propList[i].Type == PROP_TYPE.PT_HEAD || _propList[i].Type == PROP_TYPE.PT_HEAD_FRAME ||
                _propList[i].Type == PROP_TYPE.PT_HALLOWSBOX || _propList[i].Type == PROP_TYPE.PT_RANDOM_BOX ||
                _propList[i].Type == PROP_TYPE.PT_HANDBOOK ||                                       //图鉴商店专用
                _propList[i].Type == PROP_TYPE.PT_RECHARGE_ITEM || _propList[i].Type == PROP_TYPE.PT_BEAUTY_ITEM  //充值道具&&尤物道具
                 || _propList[i].Type == PROP_TYPE.PT_LOYALTYSOUL_BOX || _propList[i].Type == PROP_TYPE.PT_LOYALTYSOUL_CHOICEBOX  //忠魂宝箱
                 )
            {
                // Only units with a positive num get through, and id 4000026 is always left out
                // even when its type matches.
                if (_propList[i].num != 0 && _propList[i].id != 4000026 && _propList[i].num > 0)
                {//忠魂碎片改为直接获得兵书碎片，不作为道具
                    beiBaoList.Add(_propList[i]);
                }
            }
        }
        // Lists of zero or one entry skip sorting. Propsort orders by sort, then Quatily, then id,
        // each ascending.
        if (beiBaoList.Count > 1)
        {
            //排序

            beiBaoList.Sort(new System.Comparison<PropUnit>(Propsort));
        }
        return beiBaoList;
    }

    //判断物品是否已获得
    public bool IsHavePropUnit(uint id)
    {
        // Returns true for any id that was ever added, even if its num has since dropped to 0,
        // because AddPropUnitInList only updates num and never removes an entry.
        if (_propDic.ContainsKey(id))
        {
            return true;
        }
        else
            return false;
    }


    /// <summary>
    /// Goes through GetPropUnitCount, so currency ids work here too. num defaults to 1, and any num
    /// of 0 or less always returns true because the count is unsigned.
    /// </summary>
    public bool IshavePropByNum(uint id, int num = 1)
    {
        return GetPropUnitCount(id) >= num ? true : false;
    }
    //添加某个道具
    public void AddPropUnitInList(PropUnit unit)
    {
        // A unit without a config is dropped without any log.
        if (unit.config == null)
        {
            return;
        }

        // The first add of an id appends it to both stores. Later adds only copy num onto the
        // stored unit, so the first instance stays the one every caller holds.
        if (!_propDic.ContainsKey(unit.id))
        {
            // A gemstone-type unit is stored as a new GemstoneUnit holding only id and num, not as
            // the passed object. GetGemstoneList and GetGodGemstList rely on this when they cast
            // such entries.
            if (unit.Type == PROP_TYPE.PT_GAMSTONE)
            {
                GemstoneUnit gem = new GemstoneUnit();
                gem.id = unit.id;
                gem.num = unit.num;
                _propList.Add(gem);
                _propDic.Add(gem.id, gem);
                return;
            }
            _propList.Add(unit);
            _propDic.Add(unit.id, unit);
        }
        else
        {
            // The incoming num replaces the stored one rather than adding to it: stored 3 plus
            // incoming 5 leaves 5.
            _propDic[unit.id].num = unit.num;
        }
    }

    //获得某个物品unit，可能为null
    public PropUnit GetPropUnit(uint id)
    {
        // Returns null for an id not in the bag; it never falls back to a currency balance.
        if (_propDic.ContainsKey(id))
        {
            return _propDic[id];
        }
        return null;
    }
    //获得某个物品的数量，没有则为0
    public uint GetPropUnitCount(uint id)
    {
        // Currency ids first read their balance from playerData. An id with no branch and no bag
        // entry returns 0.
        uint count = 0;
        if (id == ItemData.COPPERID)
        {
            count = ALDAREX.GameDataMgr.playerData.Copper;
        }
        else if (id == ItemData.GOLD)
        {
            count = ALDAREX.GameDataMgr.playerData.Gold;
        }
        else if (id == ItemData.ENERGY)
        {
            count = ALDAREX.GameDataMgr.playerData.Jingli;
        }
        else if (id == ItemData.POWER)
        {
            count = ALDAREX.GameDataMgr.playerData.Power;
        }
        else if (id == ItemData.ACTIVEVALUE)
        {
            count = ALDAREX.GameDataMgr.playerData.Activeness;
        }
        else if (id == ItemData.SKILLPOINT)
        {
            count = ALDAREX.GameDataMgr.playerData.SkillPoint;
        }
        else if (id == ItemData.TRIGTAMNOTE)
        {
            count = ALDAREX.GameDataMgr.playerData.TrigramNote;
        }
        else if (id == ItemData.EXPLOIT)
        {
            count = ALDAREX.GameDataMgr.playerData.Feat;
        }
        else if (id == ItemData.HONOR)
        {
            count = ALDAREX.GameDataMgr.playerData.Honor;
        }
        else if (id == ItemData.CONTRIBUTE)
        {
            count = ALDAREX.GameDataMgr.playerData.Contribute;
        }
        else if (id == ItemData.SALARY)
        {
            count = ALDAREX.GameDataMgr.playerData.Salary;
        }
        else if (id == ItemData.PETRESOLVE)
        {
            count = ALDAREX.GameDataMgr.playerData.PetResolve;
        }
        else if (id == ItemData.GODEQUIPBEST)
        {
            count = ALDAREX.GameDataMgr.playerData.HeavenElites;
        }
        else if (id == ItemData.PROSPERITY)
        {
            count = ALDAREX.GameDataMgr.playerData.Prosperity;
        }
        else if (id == ItemData.HEADDEBRIS)
        {
            count = ALDAREX.GameDataMgr.playerData.HeaddEbris;
        }
        else if (id == ItemData.TOTEMESSENCE)
        {
            count = ALDAREX.GameDataMgr.playerData.TotemEssence;
        }
        // This runs after the currency branches, so a bag entry with the same id as a currency
        // replaces the playerData value.
        if (_propDic.ContainsKey(id))
        {
            count = _propDic[id].num;
        }
        return count;
    }
    //获得某个道具unit，没有则new一个，其他很多地方都要用到
    public PropUnit GetPropUnitInCfg(uint id, uint num = 0)
    {
        // Returns the stored instance when the id is in the bag. Otherwise it builds a new unit
        // that is not added to the bag, so changes to that unit never reach the stored data.
        if (_propDic.ContainsKey(id))
        {
            return _propDic[id];
        }
        PropUnit item;
        // Item config type 29 produces a GemstoneUnit and every other type a plain PropUnit. Both
        // start with the given num, which defaults to 0.
        if (CfgMgr.Instance.GetItemCfg((int)id).type == 29)
        {
            item = new GemstoneUnit();
            item.id = id;
            item.num = num;
        }
        else
        {
            item = new PropUnit();
            item.id = id;
            item.num = num;
        }
        return item;
    }

    //碎片排序
    public List<PropUnit> GetEquipChipList()
    {
        // Collects equipment chips and god-equipment chips with a non-zero num.
        List<PropUnit> beiChipList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_EQUIP_CHIP || _propList[i].Type == PROP_TYPE.PT_GODEQUIP_CHIP)
            {
                if (_propList[i].num != 0)
                {
                    // A chip whose ExchangeId is 0 is logged and left out of the result.
                    if (_propList[i].ExchangeId == 0)
                    {
                        EDebug.Log(EString.EFormat("id{0}的碎片没有兑换ID", _propList[i].id));
                    }
                    else
                    {
                        beiChipList.Add(_propList[i]);
                    }
                }
            }
        }
        //排序
        if (beiChipList.Count > 1)
        {
            // chipSort puts chips whose num already meets their exchange's needItemNum_1 ahead of
            // the rest. Ties are broken by Type descending, Quatily descending, num descending,
            // then id ascending.
            beiChipList.Sort(new System.Comparison<PropUnit>(chipSort));
        }
        return beiChipList;
    }

    //神装排序
    public List<PropUnit> GetGodEquipList()
    {
        // Collects PT_GODEQUIP units with a non-zero num; god-equipment chips are not included.
        List<PropUnit> beiGodEquipList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_GODEQUIP && _propList[i].num != 0)
            {
                beiGodEquipList.Add(_propList[i]);
            }
        }
        //排序
        if (beiGodEquipList.Count > 1)
        {
            // Every entry here is PT_GODEQUIP, so GodEquipSort takes its first branch: Type
            // descending, then Quatily descending, then id ascending.
            beiGodEquipList.Sort(new System.Comparison<PropUnit>(GodEquipSort));
        }
        return beiGodEquipList;
    }

    //神装碎片排序
    public List<GodEquipReUnit> GetGodEquipSptList()
    {
        // Expands each owned god equip into one GodEquipReUnit per copy. For example, num 3 gives
        // three entries with index 0, 1 and 2.
        List<GodEquipReUnit> beiGodEquipSptList = new List<GodEquipReUnit>();
        List<PropUnit> godEquipList = GetGodEquipList();
        // Re-sorts the list from GetGodEquipList with GodEquipReSort, so entries come out by
        // Quatily ascending and then id descending.
        godEquipList.Sort(new System.Comparison<PropUnit>(GodEquipReSort));
        for (int i = 0; i < godEquipList.Count; i++)
        {
            for (int j = 0; j < godEquipList[i].num; j++)
            {
                GodEquipReUnit godEquipSptUnit = new GodEquipReUnit();
                godEquipSptUnit.id = godEquipList[i].id;
                godEquipSptUnit.index = ((uint)j);
                beiGodEquipSptList.Add(godEquipSptUnit);
            }
        }
        return beiGodEquipSptList;
    }
    //神装分解一件波奇
    public List<GodEquipReUnit> GetGodEquipSptAutoList()
    {
        // Same expansion as GetGodEquipSptList, but only for god equips below the quality cut-off.
        List<GodEquipReUnit> beiGodEquipSptList = new List<GodEquipReUnit>();
        List<PropUnit> godEquipList = GetGodEquipList();
        godEquipList.Sort(new System.Comparison<PropUnit>(GodEquipReSort));
        for (int i = 0; i < godEquipList.Count; i++)
        {
            for (int j = 0; j < godEquipList[i].num; j++)
            {
                // The quality test depends only on the item, so either every copy of an id is kept
                // or none is.
                if ((int)godEquipList[i].Quatily < 6)
                {
                    GodEquipReUnit godEquipSptUnit = new GodEquipReUnit();
                    godEquipSptUnit.id = godEquipList[i].id;
                    godEquipSptUnit.index = ((uint)j);
                    beiGodEquipSptList.Add(godEquipSptUnit);
                }
            }
        }
        return beiGodEquipSptList;
    }

    //宝石排序
    public List<PropUnit> GetGemstoneList(int[] type)
    {
        // Gemstones whose config type is 5 are always left out. A null type array keeps every
        // other gem; otherwise only gems whose config type is in the array are kept.
        List<PropUnit> beiTipsList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_GAMSTONE && _propList[i].num != 0)
            {
                // The cast relies on AddPropUnitInList storing every PT_GAMSTONE unit as a
                // GemstoneUnit.
                GemstoneUnit gemUnit = (GemstoneUnit)_propList[i];
                if (gemUnit.gemCfg.type != 5)
                {
                    if (type != null)
                    {
                        // A gem is added once for each matching entry, so a type listed twice adds
                        // the gem twice, and an empty array keeps nothing.
                        for (int j = 0; j < type.Length; j++)
                        {
                            if (gemUnit.gemCfg.type == type[j])
                            {
                                beiTipsList.Add(_propList[i]);
                            }
                        }
                    }
                    else
                    {
                        beiTipsList.Add(_propList[i]);
                    }
                }
            }
        }
        //排序
        if (beiTipsList.Count > 1)
        {
            // GamstoneSort orders by sort descending, then id descending.
            beiTipsList.Sort(new System.Comparison<PropUnit>(GamstoneSort));
        }
        return beiTipsList;
    }

    //暗器碎片字典
    public Dictionary<int, PropUnit> GetBaoWuChipDic()
    {
        // Keys are ids cast to int. Because the bag holds one unit per id, Add never meets a
        // duplicate key.
        Dictionary<int, PropUnit> beiChipDic = new Dictionary<int, PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_BAOWU_CHIP && _propList[i].num != 0)
            {
                if (_propList[i].ExchangeId == 0)
                {
                    EDebug.Log(EString.EFormat("id{0}的碎片没有兑换ID", _propList[i].id));
                }
                else
                {
                    beiChipDic.Add((int)_propList[i].id, _propList[i]);
                }
            }
        }
        return beiChipDic;
    }

    /// <summary>
    /// Uses the same filter as GetBaoWuChipDic but returns a list sorted with chipSort, the same
    /// readiness-first order as equipment chips.
    /// </summary>
    public List<PropUnit> GetBAOWUChipList()
    {
        List<PropUnit> beiChipList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_BAOWU_CHIP && _propList[i].num != 0)
            {
                if (_propList[i].ExchangeId == 0)
                {
                    EDebug.Log(EString.EFormat("id{0}的碎片没有兑换ID", _propList[i].id));
                }
                else
                {
                    beiChipList.Add(_propList[i]);
                }
            }
        }
        //排序
        if (beiChipList.Count > 1)
        {
            beiChipList.Sort(new System.Comparison<PropUnit>(chipSort));
        }
        return beiChipList;
    }

    //符文碎片排序
    public List<PropUnit> GetTotem_RuneList()
    {
        // Collects rune units with a non-zero num; TotemRuneSort orders them by Quatily ascending,
        // then id descending.
        List<PropUnit> beiTotem_RuneList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_TOTEM_RUNE && _propList[i].num != 0)
            {
                beiTotem_RuneList.Add(_propList[i]);
            }
        }
        //排序
        if (beiTotem_RuneList.Count > 1)
        {
            beiTotem_RuneList.Sort(new System.Comparison<PropUnit>(TotemRuneSort));
        }
        return beiTotem_RuneList;
    }

    //宝石排序
    public List<PropUnit> GetGemstoneList()
    {
        // Unlike the overload that takes types, this one keeps every gemstone type, including
        // config type 5.
        List<PropUnit> beiTipsList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_GAMSTONE && _propList[i].num != 0)
            {
                beiTipsList.Add(_propList[i]);
            }
        }
        //排序
        if (beiTipsList.Count > 1)
        {
            beiTipsList.Sort(new System.Comparison<PropUnit>(GamstoneSort));
        }
        return beiTipsList;
    }

    //获得奖励界面需要展示的卡池物品 GetRewardsList
    public List<PropUnit> GetRewardsList()
    {
        // Returns the live queue, which ClearRewardsList and Reset empty.
        return _rewardsList;
    }

    //卡池物品出队列
    public HallowsRewardUnit GetRewardsHallowsAtList()
    {
        // Takes from the front, so rewards come out in the order they were added. Returns null
        // once the queue is empty.
        if (_rewardsHallowsList.Count > 0)
        {
            HallowsRewardUnit rewardsHallowsUnit = _rewardsHallowsList[0];
            _rewardsHallowsList.RemoveAt(0);
            return rewardsHallowsUnit;
        }
        return null;
    }

    /// <summary>
    /// Works the same way as GetRewardsHallowsAtList: the oldest entry comes out first, and null is
    /// returned when the queue is empty.
    /// </summary>
    public LoyaltySoulUnit GetRewardsLoyaltySoulAtList()
    {
        if (_rewardLoyaltySoulList.Count>0)
        {
            LoyaltySoulUnit rewardUnit = _rewardLoyaltySoulList[0];
            _rewardLoyaltySoulList.RemoveAt(0);
            return rewardUnit;
        }
        return null;
    }


    //排入待获得奖励的物品
    public void AddRewardsList(PropUnit unit)
    {
        // Queues a new PropUnit holding only id, num and EffectIndex, so later changes to the
        // passed unit don't change the queued reward. A num of 0 is logged and skipped.
        if (unit.num != 0)
        {
            PropUnit tempUnit = new PropUnit();
            tempUnit.id = unit.id;
            tempUnit.num = unit.num;
            tempUnit.EffectIndex = unit.EffectIndex;
            _rewardsList.Add(tempUnit);
        }
        else
        {
            EDebug.Log(EString.EFormat("获得奖励界面展示不应该有数量0的道具，ID{0}",unit.id));
        }
    }
    //批量排入
    public void AddRewardsList(List<PropUnit> list)
    {
        // A null list is ignored. Unlike the single-unit overload, entries with num 0 are copied
        // in too.
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                PropUnit tempUnit = new PropUnit();
                tempUnit.id = list[i].id;
                tempUnit.num = list[i].num;
                tempUnit.EffectIndex = list[i].EffectIndex;
                _rewardsList.Add(tempUnit);
            }
        }
    }

    //卡池奖励
    public void AddRewardHallowsList(HallowsRewardUnit hallowsRewardUnit)
    {
        // Stores the passed object itself, not a copy.
        _rewardsHallowsList.Add(hallowsRewardUnit);
    }

    //忠魂界面奖励
    public void AddRewardLoyaltySoul(LoyaltySoulUnit unit)
    {
        _rewardLoyaltySoulList.Add(unit);
    }


    //清空待获得的奖励列表
    public void ClearRewardsList()
    {
        // Empties only the reward state, including rewardStr; the bag stays as it is.
        rewardStr = "";
        _rewardsList.Clear();
        _rewardsHallowsList.Clear();
        _rewardLoyaltySoulList.Clear();
    }

    //神遗宝石排序
    public List<PropUnit> GetGodGemstList()
    {
        // Keeps every gemstone except those whose config type is 99; GodGamsSort orders them by
        // sort descending, then id descending.
        List<PropUnit> beiTipsList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_GAMSTONE && _propList[i].num != 0)
            {
                GemstoneUnit gemUnit = (GemstoneUnit)_propList[i];
                if (gemUnit.gemCfg.type != 99)
                {
                    beiTipsList.Add(_propList[i]);
                }
            }
        }
        //排序
        if (beiTipsList.Count > 1)
        {
            beiTipsList.Sort(new System.Comparison<PropUnit>(GodGamsSort));
        }
        return beiTipsList;
    }

    //忠魂列表排序
    public List<PropUnit> GetLoyaltyRewardList()
    {
        // Collects PT_LOYALTYREWARD units with a non-zero num.
        List<PropUnit> beiTipsList = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].Type == PROP_TYPE.PT_LOYALTYREWARD && _propList[i].num != 0)
            {
                beiTipsList.Add(_propList[i]);
            }
        }
        //排序
        if (beiTipsList.Count > 1)
        {
            // LoyaltyRewardSort orders by sort descending, then Quatily ascending, then id
            // descending.
            beiTipsList.Sort(new System.Comparison<PropUnit>(LoyaltyRewardSort));
        }
        return beiTipsList;
    }


    /// <summary>
    /// This comparison is public and each later key only breaks ties in the one before it. For
    /// example, sort 1 against sort 2 puts a first whatever the quality.
    /// </summary>
    public int Propsort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo(a.sort, b.sort);
        if (result == 0)
        {
            result = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
            if (result == 0)
            {
                result = JSUtil.CompareTo(a.id, b.id);
            }
        }
        return result;
    }
    /// <summary>
    /// Used for equipment chips and treasure chips. It reads each unit's exchange config, so both
    /// units need a config with a valid exchangeID.
    /// </summary>
    private int chipSort(PropUnit a, PropUnit b)
    {
        int result = 0;
        if (result == 0)
        {
            // needItemNum_1 is the count the exchange asks for; a chip whose num reaches it counts
            // as ready.
            int equipNum = CfgMgr.Instance.GetExchangeCfg(a.config.exchangeID).needItemNum_1;
            int godEquipNum = CfgMgr.Instance.GetExchangeCfg(b.config.exchangeID).needItemNum_1;
            // A ready chip sorts before one that is not. If a has num 10 with need 10 and b has
            // num 4 with need 5, the result is -1 and a comes first. When both are ready or both
            // are not, the tie-breaks below decide.
            if (a.num >= equipNum)
            {
                if (b.num >= godEquipNum)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                if (b.num >= godEquipNum)
                {
                    result = 1;
                }
            }

            if (result == 0)
            {
                // The arguments are swapped here, so Type, Quatily and num sort in descending
                // order while id below sorts ascending.
                result = JSUtil.CompareTo((int)b.Type, (int)a.Type);
                if (result == 0)
                {
                    result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);
                    if (result == 0)
                    {
                        result = JSUtil.CompareTo(b.num, a.num);
                        if (result == 0)
                        {
                            result = JSUtil.CompareTo(a.id, b.id);
                        }
                    }
                }
            }

        }
        return result;
    }
    /// <summary>
    /// Compares two god-equipment units. Chip pairs get the readiness rule; all other pairs get a
    /// plain ordering.
    /// </summary>
    private int GodEquipSort(PropUnit a, PropUnit b)
    {
        int result = 0;
        // This branch runs unless both units are god-equipment chips.
        if (a.Type != PROP_TYPE.PT_GODEQUIP_CHIP || b.Type != PROP_TYPE.PT_GODEQUIP_CHIP)
        {
            result = JSUtil.CompareTo((int)b.Type, (int)a.Type);
            if (result == 0)
            {
                result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);
                if (result == 0)
                {
                    result = JSUtil.CompareTo(a.id, b.id);
                }
            }
        }
        else
        {
            // Applies the same readiness rule as chipSort but skips the Type tie-break, because
            // both units are the same type here.
            int equipNum = CfgMgr.Instance.GetExchangeCfg(a.config.exchangeID).needItemNum_1;
            int godEquipNum = CfgMgr.Instance.GetExchangeCfg(b.config.exchangeID).needItemNum_1;
            if (a.num >= equipNum)
            {
                if (b.num >= godEquipNum)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                if (b.num >= godEquipNum)
                {
                    result = 1;
                }
            }
            if (result == 0)
            {
                result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);
                if (result == 0)
                {
                    result = JSUtil.CompareTo(b.num, a.num);
                    if (result == 0)
                    {
                        result = JSUtil.CompareTo(a.id, b.id);
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Lowest quality comes first, and within a quality the highest id comes first.
    /// </summary>
    private int GodEquipReSort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
        if (result == 0)
        {
            result = JSUtil.CompareTo(b.id, a.id);
        }
        return result;
    }
    /// <summary>
    /// Higher sort values come first, then higher ids.
    /// </summary>
    private int GamstoneSort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo(b.sort, a.sort);
        if (result == 0)
        {
            result = JSUtil.CompareTo(b.id, a.id);
        }
        return result;
    }

    /// <summary>
    /// Orders by quality ascending, then id descending, the same keys as GodEquipReSort.
    /// </summary>
    private int TotemRuneSort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
        if (result == 0)
        {
            result = JSUtil.CompareTo(b.id, a.id);
        }
        return result;
    }

    /// <summary>
    /// Uses the same keys as GamstoneSort: sort descending, then id descending.
    /// </summary>
    private int GodGamsSort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo(b.sort, a.sort);
        if (result == 0)
        {
            result = JSUtil.CompareTo(b.id, a.id);
        }
        return result;
    }

    /// <summary>
    /// Orders by sort descending, then quality ascending, then id descending.
    /// </summary>
    private int LoyaltyRewardSort(PropUnit a, PropUnit b)
    {
        int result = JSUtil.CompareTo(b.sort, a.sort);
        if (result == 0)
        {
            result = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
            if (result == 0)
            {
                result = JSUtil.CompareTo(b.id, a.id);
            }
        }
        return result;
    }


    /// <summary>
    /// Casts the int quality to PROP_QUATILY and wraps the name in that quality's colour.
    /// PROP_SUPORANGE2 and any value not listed get red text.
    /// </summary>
    public string GetNameStr(string name, int Quatily)
    {
        switch ((PROP_QUATILY)Quatily)
        {
            case PROP_QUATILY.PROP_WHITE:
                return JSUtil.GetWhiteTxt(name);
            case PROP_QUATILY.PROP_GREEN:
                return JSUtil.GetGreenTxt(name);
            case PROP_QUATILY.PROP_BLUE:
                return JSUtil.GetBlueTxt(name);
            case PROP_QUATILY.PROP_PURPLE:
                return JSUtil.GetPurpleTxt(name);
            case PROP_QUATILY.PROP_ORANGE:
                return JSUtil.GetOrangeTxt(name);
            case PROP_QUATILY.PROP_RED:
                return JSUtil.GetRedTxt(name);
            case PROP_QUATILY.PROP_SUPORANGE:
                return JSUtil.GetSuperOrangeTxt(name);
            case PROP_QUATILY.PROP_EX:
                return JSUtil.GetExTxt(name);
            default:
                return JSUtil.GetRedTxt(name);
        }
    }

    /// <summary>
    /// Returns the name of the quality-frame sprite. PROP_SUPORANGE2 shares the red frame, and any
    /// other value returns an empty name.
    /// </summary>
    public string GetIconQuatily(PROP_QUATILY qua)
    {
        switch (qua)
        {
            case PROP_QUATILY.PROP_WHITE:
                return "tubiaopinzhi_changtai";
            case PROP_QUATILY.PROP_GREEN:
                return "tubiaopinzhi_lvse";
            case PROP_QUATILY.PROP_BLUE:
                return "tubiaopinzhi_lanse";
            case PROP_QUATILY.PROP_PURPLE:
                return "tubiaopinzhi_zise";
            case PROP_QUATILY.PROP_ORANGE:
                return "tubiaopinzhi_chengse";
            case PROP_QUATILY.PROP_RED:
                return "tubiaopinzhi_hongse";
            case PROP_QUATILY.PROP_SUPORANGE:
                return "tubiaopinzhi_caise";
            case PROP_QUATILY.PROP_EX:
                return "tubiaopinzhi_ex";
            case PROP_QUATILY.PROP_SUPORANGE2:
                return "tubiaopinzhi_hongse";
            default:
                return "";
        }
    }

    //红点检查
    public bool isPropRedHint()
    {
        // Returns true as soon as any chip from GetEquipChipList has a num that reaches its
        // exchange's needItemNum_1. Each call builds and sorts that whole list again.
        List<PropUnit> unitlist = GetEquipChipList();
        for (int i = 0; i < unitlist.Count; i++)
        {
            if (unitlist[i].num >= CfgMgr.Instance.GetExchangeCfg(unitlist[i].config.exchangeID).needItemNum_1)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 获取自动购买商店的物品
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetAutoShopProp()
    {
        // Takes the first four units in insertion order that have a positive num and a positive
        // config price, without sorting. Later matches are passed over once four are collected.
        List<PropUnit> unitlist = new List<PropUnit>();
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].num > 0 && _propList[i].config.price > 0 && unitlist.Count < 4)
            {
                unitlist.Add(_propList[i]);
            }
        }
        return unitlist;
    }
    /// <summary>
    /// Returns how many times count can be paid from the balance, truncated. For example, 250
    /// copper with count 100 gives 2.
    /// </summary>
    public int GetMaxCount(int id, int count)
    {
        int optionCount = 0;
        if (id == ItemData.COPPERID)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Copper / count);
        }
        else if (id == ItemData.GOLD)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Gold / count);
        }
        else if (id == ItemData.ENERGY)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Jingli / count);
        }
        else if (id == ItemData.POWER)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Power / count);
        }
        else if (id == ItemData.ACTIVEVALUE)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Activeness / count);
        }
        else if (id == ItemData.SKILLPOINT)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.SkillPoint / count);
        }
        else if (id == ItemData.TRIGTAMNOTE)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.TrigramNote / count);
        }
        else if (id == ItemData.EXPLOIT)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Feat / count);
        }
        else if (id == ItemData.HONOR)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Honor / count);
        }
        else if (id == ItemData.CONTRIBUTE)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Contribute / count);
        }
        else if (id == ItemData.SALARY)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.Salary / count);
        }
        else if (id == ItemData.HEADDEBRIS)
        {
            optionCount = (int)((float)ALDAREX.GameDataMgr.playerData.HeaddEbris / count);
        }
        else if (id == ItemData.TOTEMESSENCE)
        {
            // Here the int cast comes before the division, so this is integer division; for
            // non-negative values it gives the same truncated result.
            optionCount = (int)(float)ALDAREX.GameDataMgr.playerData.TotemEssence / count;
        }
        else
        {
            // Ids without a branch here, including PETRESOLVE, GODEQUIPBEST and PROSPERITY, fall
            // through to this bag lookup, which goes through GameDataMgr.propData. An id that
            // isn't owned gives 0.
            var prop = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)id);
            if (prop != null)
            {
                optionCount = (int)((float)prop.num / count);
            }
        }
        return optionCount;
    }

    public bool IsHavePropOrMoney(int id, int money)
    {
        // An id of 0 means no cost, so it always passes.
        if (id == 0)
        {
            return true;
        }
        if (id == ItemData.GOLD)
        {
            return ALDAREX.GameDataMgr.playerData.Gold >= money;
        }
        if (id == ItemData.COPPERID)
        {
            return ALDAREX.GameDataMgr.playerData.Copper >= money;
        }
        if (id == ItemData.ENERGY)
        {
            return ALDAREX.GameDataMgr.playerData.Jingli >= money;
        }
        if (id == ItemData.POWER)
        {
            return ALDAREX.GameDataMgr.playerData.Power >= money;
        }
        if (id == ItemData.ACTIVEVALUE)
        {
            return ALDAREX.GameDataMgr.playerData.Activeness >= money;
        }
        if (id == ItemData.SKILLPOINT)
        {
            return ALDAREX.GameDataMgr.playerData.SkillPoint >= money;
        }
        if (id == ItemData.TRIGTAMNOTE)
        {
            return ALDAREX.GameDataMgr.playerData.TrigramNote >= money;
        }
        if (id == ItemData.EXPLOIT)
        {
            return ALDAREX.GameDataMgr.playerData.Feat >= money;
        }
        if (id == ItemData.HONOR)
        {
            return ALDAREX.GameDataMgr.playerData.Honor >= money;
        }
        if (id == ItemData.CONTRIBUTE)
        {
            return ALDAREX.GameDataMgr.playerData.Contribute >= money;
        }
        if (id == ItemData.SALARY)
        {
            return ALDAREX.GameDataMgr.playerData.Salary >= money;
        }
        if (id == ItemData.HEADDEBRIS)
        {
            return ALDAREX.GameDataMgr.playerData.HeaddEbris >= money;
        }
        if (id == ItemData.TOTEMESSENCE)
        {
            return ALDAREX.GameDataMgr.playerData.TotemEssence >= money;
        }
        // For any other id the bag count is compared, and an id not in the bag returns false.
        var prop = GetPropUnit((uint)id);
        return prop != null && prop.num >= money;
    }
    /// <summary>
    /// 获取拥有的道具数量
    /// </summary>
    /// <returns></returns>
    public int GetCurPropNum()
    {
        // Counts distinct units with a positive num, not the total quantity. For example, 3 of one
        // item and 0 of another gives 1.
        var count = 0;
        for (int i = 0; i < _propList.Count; i++)
        {
            if (_propList[i].num > 0)
            {
                count++;
            }
        }
        return count;
    }

	/// <summary>
	/// Empties the bag and every reward queue, but leaves rewardStr and the UI state fields as they
	/// are.
	/// </summary>
	public void Reset()
	{
		_propList.Clear();
		_propDic.Clear();
		_rewardsList.Clear();
		_rewardsHallowsList.Clear();
		_rewardLoyaltySoulList.Clear();
	}
}
