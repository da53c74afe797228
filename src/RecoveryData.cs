/*
 * Holds what the player has picked on the recovery screen and turns the current pick into a
 * preview list of PropUnit rewards. Bulk modes keep five-slot arrays of ids, and single-target
 * modes keep one id. GetPreviewList uses recoveryType to choose one per-mode builder. Each builder
 * reads the matching selection fields, resolves them through ALDAREX.GameDataMgr, and converts the
 * stored costs into item counts. Other methods fill slots from candidate lists, filter and sort
 * those candidates, report hint state and reset the selections. Callers set recoveryType and the
 * matching field before asking for a preview, and the constructor must have run so the slot arrays
 * exist.
 */
using System.Collections.Generic;

/// <summary>
/// 描    述：主界面--回收 数据管理类
/// </summary>
public class RecoveryData
{
    #region 设定界面
    /// <summary>
    /// 装备回收索引
    /// </summary>
    public string[] CurSeleteEquipList;
    /// <summary>
    /// 天戏回收索引
    /// </summary>
    public GodEquipReUnit[] CurSeleteGodEquipList;
    /// <summary>
    /// 宝具回收索引
    /// </summary>
    public string CurSeleteTreasureID;
    /// <summary>
    /// 武将回收ID
    /// </summary>
    public uint CurSeleteHeroID;
    /// <summary>
    /// 宠物分解Index
    /// </summary>
    public string CurSeleteBeRebornPetId;
    /// <summary>
    /// 宠物分解记录
    /// </summary>
    public string[] CurSeleteResolvePetList;
    /// <summary>
    /// 装备回收索引
    /// </summary>
    public string CurSeleteEquipRebornID;
    /// <summary>
    /// 神器回收索引
    /// </summary>
    public string[] CurSelectHallowsList;
    /// <summary>
    /// 美人回收索引
    /// </summary>
    public uint CurSelectBeautyTableId;
    /// <summary>
    /// 美人回收索引
    /// </summary>
    public string CurSelectBeautyId;
    /// 将魂回收索引
    /// </summary>
    public string[] CurSelectLoyaltyPropsList;
    /// 将魂回收ID
    /// </summary>
    public string CurSelectLoyaltyReBornID;
    /// 兵书分解索引
    /// </summary>
    public string[] CurSelectArmsBookDeIDList;
    /// 兵书回收ID
    /// </summary>
    public string CurSelectArmsBookReID;
    #endregion

    #region 回收界面
    /// <summary>
    /// 回收界面
    /// </summary>
    public List<PropUnit> RewardList;
    /// <summary>
    /// 领取相关
    /// </summary>
    public int index;
    public string TitleStr;
    public string InfoStr;
    public const int CommonIngots = 50;
    /// <summary>
    /// Read from config entry 1636 by the field initializer, so the value is fixed when the
    /// instance is built and CfgMgr.Instance must already be loaded at that point.
    /// </summary>
    public int LoyaltyIngots = CfgMgr.Instance.GetAllConfigCfg(1636).int_value;
    #endregion
    /// <summary>
    /// 回收模块
    /// </summary>
    public enum RecoveryType
    {
        Equip,
        Treasure,
        Hero,
        Pet_resolve,
        Pet_beReborn,
        GodEquip,
        EquipReborn,
        Hallows,
        Beauty,
        LoyaltyProps,
        LoyaltyRebron,
        /// <summary>
        /// GetPreviewList has no case for HeroExchange, so that mode returns the empty list created
        /// there.
        /// </summary>
        HeroExchange,
        ArmsBooksRe,
        ArmsBookDe
    }
    /// <summary>
    /// Chooses the builder in GetPreviewList. Before it is assigned it holds the first member,
    /// Equip.
    /// </summary>
    public RecoveryType recoveryType;

    /// <summary>
    /// Every bulk selection has five slots. String slots start as null, which the filters treat the
    /// same as "" through IsNullOrEmpty. God-equip slots hold real objects so code can read .id
    /// without a null check, and an id of 0 marks an empty slot. RewardList starts empty rather
    /// than null.
    /// </summary>
    public RecoveryData()
    {
        CurSeleteEquipList = new string[5];
        CurSeleteGodEquipList = new GodEquipReUnit[5];
        // The slots are filled once here. CurSeleteGodEquipListClear later resets these same
        // objects in place instead of replacing them.
        for (int i = 0; i < CurSeleteGodEquipList.Length; i++)
        {
            CurSeleteGodEquipList[i] = new GodEquipReUnit();
        }
        CurSeleteResolvePetList = new string[5];
        CurSelectHallowsList = new string[5];
        CurSelectLoyaltyPropsList = new string[5];
        CurSelectArmsBookDeIDList = new string[5];
        RewardList = new List<PropUnit>();
    }

    /// <summary>
    /// 检测橙卡保护
    /// </summary>
    /// <returns></returns>
    public bool isHaveHighEquip()
    {
        // Gathers the non-empty equip slots and returns true as soon as one resolves to a unit
        // whose Quatily is RED or higher in enum order. It returns false when every slot is empty.
        List<string> list = new List<string>();
        list = GetCurSeleteEquipList();
        for (int i = 0; i < list.Count; i++)
        {
            if (ALDAREX.GameDataMgr.equipData.GetEquipUnit(list[i]).Quatily >= PROP_QUATILY.RED)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Slots with id 0 are skipped. Each other slot's item config is fetched by prop id and
    /// compared against RED, and the method returns true on the first match.
    /// </summary>
    public bool isHaveHighGodEquip()
    {
        for (int i = 0; i < CurSeleteGodEquipList.Length; i++)
        {
            if (CurSeleteGodEquipList[i].id != 0)
            {
                if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(CurSeleteGodEquipList[i].id, 0).Quatily >= PROP_QUATILY.RED)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 获取回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewList()
    {
        // Each case replaces the empty list with that mode's builder result. A type with no case
        // falls through and returns the empty list.
        List<PropUnit> list = new List<PropUnit>();
        switch (recoveryType)
        {
            case RecoveryType.Equip:
                list = GetPreviewEquipList();
                break;
            case RecoveryType.Treasure:
                list = GetPreviewTreasureList();
                break;
            case RecoveryType.Hero:
                list = GetPreviewHeroList();
                break;
            case RecoveryType.Pet_resolve:
                list = GetPreviewPetResolveList();
                break;
            case RecoveryType.Pet_beReborn:
                list = GetPreviewPetBeRebornList();
                break;
            case RecoveryType.GodEquip:
                list = GetPreviewGodEquipList();
                break;
            case RecoveryType.EquipReborn:
                list = GetPreviewEquipRebornList();
                break;
            case RecoveryType.Hallows:
                list = GetPreviewHallowsList();
                break;
            case RecoveryType.Beauty:
                list = GetPreviewBeautyList();
                break;
            case RecoveryType.LoyaltyProps:
                list = GetPreviewLoyaltySoulList();
                break;
            case RecoveryType.LoyaltyRebron:
                list = GetPreviewLoyaltySoulReBornList();
                break;
            case RecoveryType.ArmsBooksRe:
                list = GetPreviewArmsBookReBornList();
                break;
            case RecoveryType.ArmsBookDe:
                list = GetPreviewArmsBookDeList();
                break;
        }
        return list;
    }
    /// <summary>
    /// 获取典藏回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewArmsBookDeList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // Passes the raw five-slot array, empty slots included, straight to ReturnDeProp.
        list = ALDAREX.GameDataMgr.armsCourtData.ReturnDeProp(CurSelectArmsBookDeIDList);
        return list;
    }
    public List<PropUnit> GetPreviewHeroList()
    {
        // Refunds every investment in the selected hero, section by section: skill copper,
        // training items, soul, evolve costs, level exp, zhanhui costs, the bound god equip
        // (awaken, strength, refine, star, advance, gems), drum props and loyalty souls. A final
        // pass drops zero-count rows. CurSeleteHeroID must resolve to a hero, because heroUnit is
        // used without a null check.
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(CurSeleteHeroID);
        List<PropUnit> list = new List<PropUnit>();
        // Maps item id to the PropUnit already placed in list. Later evolve levels that reuse an
        // item id add to that one object, so the list row grows instead of a duplicate row
        // appearing.
        Dictionary<int, PropUnit> TotalProp = new Dictionary<int, PropUnit>();
        /// 武将属性转化金币
        PropUnit copper = new PropUnit();
        copper.id = ItemData.COPPERID;
        // Only skills whose cfg.type is 0, 1 or 5 are counted. A skill at level 4 adds the copper
        // of upgrade configs 1, 2 and 3, which is what it cost to climb from level 1 to level 4.
        int curExp = 0;
        for (int i = 0; i < heroUnit.skillList.Count; i++)
        {
            if (heroUnit.skillList[i].cfg.type == 1
                || heroUnit.skillList[i].cfg.type == 0
                || heroUnit.skillList[i].cfg.type == 5)
            {
                uint curLv = heroUnit.skillList[i].level;
                for (int j = 1; j < curLv; j++)
                {
                    curExp += heroUnit.skillList[i].GetUpgradeCfg(j).copper;
                }
            }
        }
        // The copper row is added only when the sum is positive.
        copper.num = (uint)curExp;
        if (copper.num > 0)
        {
            list.Add(copper);
        }
        /// 武将培养
        PropUnit hero = new PropUnit();
        hero.id = (uint)CfgMgr.Instance.GetHeroTrainCfg(1).item;
        // Each cultivation refunds 5 of the item named by hero train config 1, so 7 cultivations
        // give 35.
        hero.num = heroUnit.cultivateTimes * 5;
        if (hero.num > 0)
        {
            list.Add(hero);
        }
        /// 英雄武魂
        if (heroUnit.soulLevel > 0)
        {
            // The item id comes from soul config 0, and the count is the hero's accumulated
            // soulTotal.
            PropUnit soul = new PropUnit();
            soul.id = (uint)heroUnit.GetHeroWuHunCfg(0).item_id;
            soul.num = heroUnit.soulTotal;
            list.Add(soul);
        }
        /// 将星
        if ((int)heroUnit.quatily >= 2)
        {
            // A hero of quality q reads evolve configs 1 through q-1, so quality 4 sums configs 1,
            // 2 and 3. Each config holds five item/count pairs.
            uint evolveLv = (uint)heroUnit.quatily;
            for (int i = 1; i < evolveLv; i++)
            {
                JSCHeroEvolveCfg evolveCfg = heroUnit.GetHeroEvolveCfg((HERO_EVOLVE_LEVEL)i);
                // The five blocks follow the same pattern. If the item id is already in TotalProp,
                // its count is increased. Otherwise a new PropUnit is registered in both TotalProp
                // and list, which keeps the two collections pointing at the same object.
                if (TotalProp.ContainsKey(evolveCfg.locationItem_1))
                {
                    TotalProp[evolveCfg.locationItem_1].num += (uint)evolveCfg.location_cost_num1;
                }
                else
                {
                    PropUnit cost = new PropUnit();
                    cost.id = (uint)evolveCfg.locationItem_1;
                    cost.num = (uint)evolveCfg.location_cost_num1;
                    TotalProp.Add((int)cost.id, cost);
                    list.Add(cost);
                }
                if (TotalProp.ContainsKey(evolveCfg.locationItem_2))
                {
                    TotalProp[evolveCfg.locationItem_2].num += (uint)evolveCfg.location_cost_num2;
                }
                else
                {
                    PropUnit cost = new PropUnit();
                    cost.id = (uint)evolveCfg.locationItem_2;
                    cost.num = (uint)evolveCfg.location_cost_num2;
                    TotalProp.Add((int)cost.id, cost);
                    list.Add(cost);
                }
                if (TotalProp.ContainsKey(evolveCfg.locationItem_3))
                {
                    TotalProp[evolveCfg.locationItem_3].num += (uint)evolveCfg.location_cost_num3;
                }
                else
                {
                    PropUnit cost = new PropUnit();
                    cost.id = (uint)evolveCfg.locationItem_3;
                    cost.num = (uint)evolveCfg.location_cost_num3;
                    TotalProp.Add((int)cost.id, cost);
                    list.Add(cost);
                }
                if (TotalProp.ContainsKey(evolveCfg.locationItem_4))
                {
                    TotalProp[evolveCfg.locationItem_4].num += (uint)evolveCfg.location_cost_num4;
                }
                else
                {
                    PropUnit cost = new PropUnit();
                    cost.id = (uint)evolveCfg.locationItem_4;
                    cost.num = (uint)evolveCfg.location_cost_num4;
                    TotalProp.Add((int)cost.id, cost);
                    list.Add(cost);
                }
                if (TotalProp.ContainsKey(evolveCfg.locationItem_5))
                {
                    TotalProp[evolveCfg.locationItem_5].num += (uint)evolveCfg.location_cost_num5;
                }
                else
                {
                    PropUnit cost = new PropUnit();
                    cost.id = (uint)evolveCfg.locationItem_5;
                    cost.num = (uint)evolveCfg.location_cost_num5;
                    TotalProp.Add((int)cost.id, cost);
                    list.Add(cost);
                }
            }
        }
        /// 武将英雄经验
        if (heroUnit.lv > 1)
        {
            // Starts from the exp inside the current level, then adds the exp config of every
            // level already passed, from 1 to lv-1.
            int totalExp = (int)heroUnit.exp;
            for (int i = 1; i < heroUnit.lv; i++)
            {
                totalExp += heroUnit.GetHeroUpgraeCfg(i).exp;
            }
            // The exp total is split greedily across four items, largest unit first. Each unit's
            // size is its item config add_value, and an item is added only when at least one whole
            // unit fits. With add_values 1000, 100, 10 and 1, a total of 2345 gives 2, 3, 4 and 5.
            // Each step takes the total modulo the next larger unit, so the split matches a greedy
            // breakdown when each add_value divides the one above it.
            PropUnit glodProp = new PropUnit();
            glodProp.id = 1140004;
            if (totalExp >= glodProp.config.add_value)
            {
                glodProp.num = (uint)(totalExp / glodProp.config.add_value);
                list.Add(glodProp);
            }
            PropUnit silverProp = new PropUnit();
            silverProp.id = 1140003;
            if (totalExp % glodProp.config.add_value >= silverProp.config.add_value)
            {
                silverProp.num = (uint)(totalExp % glodProp.config.add_value / silverProp.config.add_value);
                list.Add(silverProp);
            }
            PropUnit coopberProp = new PropUnit();
            coopberProp.id = 1140002;
            if (totalExp % silverProp.config.add_value >= coopberProp.config.add_value)
            {
                coopberProp.num = (uint)(totalExp % silverProp.config.add_value / coopberProp.config.add_value);
                list.Add(coopberProp);
            }
            PropUnit ironProp = new PropUnit();
            ironProp.id = 1140001;
            if (totalExp % coopberProp.config.add_value >= ironProp.config.add_value)
            {
                ironProp.num = (uint)(totalExp % coopberProp.config.add_value / ironProp.config.add_value);
                list.Add(ironProp);
            }
        }
        //折回灵力
        List<Items> zhnumList = heroUnit.GetZhanhuiUpCostPropNum();
        for (int i = 0; i < zhnumList.Count; i++)
        {
            PropUnit propNum = new PropUnit();
            propNum.id = zhnumList[i].id;
            propNum.num = zhnumList[i].num;
            if (propNum.num > 0)
            {
                list.Add(propNum);
            }
        }
        // When the hero has no bound god equip, every god-equip refund section is skipped.
        if (heroUnit.godEquipUnit != null)
        {
            /// 天界装备
            if(heroUnit.godEquipUnit.awakenLv > 0)
            {
                // The awaken item id comes from the current awaken config. If that id is 0 (a uint
                // cannot be negative), the before-config id is used instead. The count still comes
                // from awakenCurCfg in both cases.
                PropUnit itemCost1 = new PropUnit();
                uint id = (uint)heroUnit.godEquipUnit.awakenCurCfg.awaken_item1;
                if(id <= 0)
                {
                    id = (uint)heroUnit.godEquipUnit.awakenBeforeCfg.awaken_item1;
                }
                itemCost1.id = id;
                itemCost1.num = (uint)(heroUnit.godEquipUnit.awakenCurCfg.awaken_num1_count);
                list.Add(itemCost1);

                PropUnit itemCost2 = new PropUnit();
                id = (uint)heroUnit.godEquipUnit.awakenCurCfg.awaken_item2;
                if (id <= 0)
                {
                    id = (uint)heroUnit.godEquipUnit.awakenBeforeCfg.awaken_item2;
                }
                itemCost2.id = id;
                itemCost2.num = (uint)(heroUnit.godEquipUnit.awakenCurCfg.awaken_num2_count);
                list.Add(itemCost2);
            }
            if(heroUnit.godEquipUnit.strengthLv>0 || heroUnit.godEquipUnit.curStrengExp > 0)
            {
                // Strength exp is the exp inside the current level plus need_exp_count from the
                // current strength config.
                uint totalExp = heroUnit.godEquipUnit.curStrengExp + (uint)heroUnit.godEquipUnit.strengthCurCfg.need_exp_count;
                // The exp is split into three stone types, largest first. After each stone type,
                // the exp it covers is subtracted, so the remainder carries down exactly. With
                // add_values 100, 10 and 1, a total of 257 gives 2, 5 and 7.
                PropUnit stone3 = new PropUnit();
                stone3.id = 3180003;
                stone3.num = totalExp / (uint)stone3.config.add_value;
                if(stone3.num>0)
                {
                    list.Add(stone3);
                }
                totalExp -=(uint)stone3.config.add_value * stone3.num;
                PropUnit stone2 = new PropUnit();
                stone2.id = 3180002;
                stone2.num = totalExp / (uint)stone2.config.add_value;
                if (stone2.num > 0)
                {
                    list.Add(stone2);
                }
                totalExp -= (uint)stone2.config.add_value * stone2.num;
                PropUnit stone1 = new PropUnit();
                stone1.id = 3180001;
                stone1.num = totalExp / (uint)stone1.config.add_value;
                if (stone1.num > 0)
                {
                    list.Add(stone1);
                }
            }
            if(heroUnit.godEquipUnit.awakenLv>0)
            {
                // The refine refund applies only if at least one refine attribute has a positive
                // value. Otherwise no refine stones are added.
                bool isEnough = false;
                for (int j = 0; j < heroUnit.godEquipUnit.refineAttList.Count; j++)
                {
                    if (heroUnit.godEquipUnit.refineAttList[j].refineAttValue > 0)
                    {
                        isEnough = true;
                        break;
                    }
                }
                if(isEnough)
                {
                    // The attributes are pooled with weights. att takes attack at 1x, hp at one
                    // fifth, and phy_def and mag_def at 3x. att2 takes the six rate stats, and
                    // att3 takes damage_bonus and damage_reduce. Attribute names outside the
                    // switch contribute nothing.
                    float att = 0;
                    float att2 = 0;
                    float att3 = 0;
                    for (int j = 0; j < heroUnit.godEquipUnit.refineAttList.Count; j++)
                    {
                        switch (heroUnit.godEquipUnit.refineAttList[j].attName_en)
                        {
                            case "attack":
                                att += heroUnit.godEquipUnit.refineAttList[j].refineAttValue;
                                break;
                            case "hp":
                                att += (heroUnit.godEquipUnit.refineAttList[j].refineAttValue * 1 / 5);
                                break;
                            case "phy_def":
                            case "mag_def":
                                att += (heroUnit.godEquipUnit.refineAttList[j].refineAttValue * 3);
                                break;
                            case "crit":
                            case "anticrit":
                            case "hitrate":
                            case "dodge":
                            case "block":
                            case "destory":
                                att2 += heroUnit.godEquipUnit.refineAttList[j].refineAttValue;
                                break;
                            case "damage_bonus":
                            case "damage_reduce":
                                att3 += heroUnit.godEquipUnit.refineAttList[j].refineAttValue;
                                break;
                        }
                    }
                    int stoneCount4 = 0;
                    int stoneCount3 = 0;
                    int stoneCount2 = 0;
                    PropUnit itemProp4 = new PropUnit();
                    itemProp4.id = 3180007;
                    // Stone counts are worked out in order 4, 3, 2. Each later pool first takes
                    // away what the earlier stones already cover, using 9 per stoneCount4 from att2, and
                    // 51 per stoneCount3 plus 78 per stoneCount4 from att.
                    stoneCount4 = UnityEngine.Mathf.CeilToInt(att3 / 4);
                    PropUnit itemProp3 = new PropUnit();
                    itemProp3.id = 3180006;
                    stoneCount3 = UnityEngine.Mathf.CeilToInt((att2 - stoneCount4 * 9) / 9);
                    PropUnit itemProp2 = new PropUnit();
                    itemProp2.id = 3180005;
                    stoneCount2 = UnityEngine.Mathf.CeilToInt((att - stoneCount3 * 51 - stoneCount4 * 78) / 48);
                    // When earlier stones already cover a pool, its count works out to zero or
                    // less, and these checks leave that stone out.
                    if (stoneCount4 > 0)
                    {
                        itemProp4.num = (uint)stoneCount4;
                        list.Add(itemProp4);
                    }
                    if (stoneCount3 > 0)
                    {
                        itemProp3.num = (uint)stoneCount3;
                        list.Add(itemProp3);
                    }
                    if (stoneCount2 > 0)
                    {
                        itemProp2.num = (uint)stoneCount2;
                        list.Add(itemProp2);
                    }
                }
            }
            if(heroUnit.godEquipUnit.starLv>0)
            {
                // The three rows are the god equip's own item id plus item1 and item2 from
                // oldStarCfg. Star config ids are 1000 plus the level, so starLv 3 sums configs
                // 1001, 1002 and 1003. These rows are added even at zero, and the final pass
                // removes any that stay zero.
                PropUnit itemProp = new PropUnit();
                itemProp.id = (uint)heroUnit.godEquipUnit.id;
                PropUnit itemProp1 = new PropUnit();
                itemProp1.id = (uint)heroUnit.godEquipUnit.oldStarCfg.item1;
                PropUnit itemProp2 = new PropUnit();
                itemProp2.id = (uint)heroUnit.godEquipUnit.oldStarCfg.item2;
                for (int j = 1; j <=heroUnit.godEquipUnit.starLv; j++)
                {
                    JSCHeavenWeaponStarCfg starCfg = CfgMgr.Instance.GetHeavenWeaponStarCfg(1000 + j);
                    itemProp.num += (uint)starCfg.weapon_num;
                    itemProp1.num += (uint)starCfg.item_num1;
                    itemProp2.num += (uint)starCfg.item_num2;
                }
                list.Add(itemProp2);
                list.Add(itemProp);
                list.Add(itemProp1);
            }
            if(heroUnit.godEquipUnit.advanceLv > 0)
            {
                // The advance refund uses item ids from oldTrainCfg and the stored running totals.
                // Each row is added only when its total is positive.
                PropUnit itemProp1 = new PropUnit();
                if ((uint)heroUnit.godEquipUnit.totalMateriaNum > 0)
                {
                    itemProp1.id = (uint)heroUnit.godEquipUnit.oldTrainCfg.itemID1;
                    itemProp1.num = (uint)heroUnit.godEquipUnit.totalMateriaNum;
                    list.Add(itemProp1);
                }
                PropUnit itemProp2 = new PropUnit();
                if ((uint)heroUnit.godEquipUnit.totalGoldNum > 0)
                {
                    itemProp2.id = (uint)heroUnit.godEquipUnit.oldTrainCfg.itemID2;
                    itemProp2.num = (uint)heroUnit.godEquipUnit.totalGoldNum;
                    list.Add(itemProp2);
                }
            }
            // Gem slots are read by keys 1 through Count. Each positive value is one gem of that
            // item id. If a row with the same id is already in list, its count goes up by 1.
            // Otherwise a GemstoneUnit with count 1 is appended. Two slots holding the same gem
            // therefore give one row with count 2.
            bool isContaion = false;
            for (int j = 0; j < heroUnit.godEquipUnit.gemPosItemIdDic.Count; j++)
            {
                if (heroUnit.godEquipUnit.gemPosItemIdDic[j+1] > 0)
                {
                    isContaion = false;
                    for (int k = 0; k < list.Count; k++)
                    {
                        if (heroUnit.godEquipUnit.gemPosItemIdDic[j+1] == list[k].id)
                        {
                            list[k].num++;
                            isContaion = true;
                            break;
                        }
                    }
                    if(!isContaion)
                    {
                        GemstoneUnit gemstone = new GemstoneUnit();
                        gemstone.id = (uint)heroUnit.godEquipUnit.gemPosItemIdDic[j+1];
                        gemstone.num = 1;
                        list.Add(gemstone);
                    }
                }
            }
        }
        /// 获取当前武将鼓阵加成道具数量
        List<PropUnit> drumPropNum = ALDAREX.GameDataMgr.drumSystemData.GetHeroRecoveryDrumPropList(CurSeleteHeroID);
        if (drumPropNum.Count != 0)
        {
            for (int i = 0; i < drumPropNum.Count; i++)
            {
                list.Add(drumPropNum[i]);
            }
        }
        /// 累加将魂(自动穿戴)
        List<PropUnit> loyaltySoulProp = ALDAREX.GameDataMgr.loyaltySoulData.GetHeroReBornPreview(CurSeleteHeroID);
        if (loyaltySoulProp.Count != 0)
        {
            for (int i = 0; i < loyaltySoulProp.Count; i++)
            {
                list.Add(loyaltySoulProp[i]);
            }
        }
        // Removes rows with a zero count. The i-- after RemoveAt rechecks the row that shifted
        // into slot i, so two zero rows in a row are both removed.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].num <= 0)
            {
                list.RemoveAt(i);
                i--;
            }
        }
        return list;
    }
    /// <summary>
    /// 获取宝具回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewTreasureList()
    {
        // CurSeleteTreasureID must resolve to a unit, because unit is not null-checked.
        EquipUnit unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(CurSeleteTreasureID);
        List<PropUnit> list = new List<PropUnit>();
        PropUnit copper = new PropUnit();
        copper.id = ItemData.COPPERID;
        // The copper row adds refine gold, the strength allcost and strengthenCurExp. It is added
        // even when the total is zero.
        copper.num = (uint)(unit.treasureRefineCfg.allcostgold + unit.treasureStrengCfg.allcost) + unit.strengthenCurExp;
        list.Add(copper);
        PropUnit costMaterial = new PropUnit();
        costMaterial.id = (uint)unit.treasureRefineCfg.costitem_1;
        costMaterial.num = (uint)unit.treasureRefineCfg.allcost_1;
        if (costMaterial.num > 0)
        {
            list.Add(costMaterial);
        }
        // Refine patches convert 5 to 1 into convertItemID, and the leftover stays as costitem_2.
        // For example, 13 patches give 2 converted items and 3 of costitem_2.
        int costPatch = unit.treasureRefineCfg.allcost_2;
        if (costPatch >= 5)
        {
            PropUnit concertMaterial = new PropUnit();
            concertMaterial.id = (uint)unit.treasureRefineCfg.convertItemID;
            concertMaterial.num = (uint)costPatch / 5;
            list.Add(concertMaterial);
        }
        if (costPatch % 5 > 0)
        {
            PropUnit extraMaterial = new PropUnit();
            extraMaterial.id = (uint)unit.treasureRefineCfg.costitem_2;
            extraMaterial.num = (uint)costPatch % 5;
            list.Add(extraMaterial);
        }
        // The same strength total used for copper is also converted greedily through
        // convertValue_1 to convertValue_4. After each tier, costMini keeps only the remainder,
        // and anything below convertValue_4 returns nothing.
        int costMini = unit.treasureStrengCfg.allcost + (int)unit.strengthenCurExp;
        if (costMini >= unit.treasureStrengCfg.convertValue_1)
        {
            PropUnit concertMaterial = new PropUnit();
            concertMaterial.id = (uint)unit.treasureStrengCfg.convertItemID_1;
            concertMaterial.num = (uint)(costMini / unit.treasureStrengCfg.convertValue_1);
            costMini = costMini % unit.treasureStrengCfg.convertValue_1;
            list.Add(concertMaterial);
        }
        if (costMini >= unit.treasureStrengCfg.convertValue_2)
        {
            PropUnit concertMaterial = new PropUnit();
            concertMaterial.id = (uint)unit.treasureStrengCfg.convertItemID_2;
            concertMaterial.num = (uint)(costMini / unit.treasureStrengCfg.convertValue_2);
            costMini = costMini % unit.treasureStrengCfg.convertValue_2;
            list.Add(concertMaterial);
        }
        if (costMini >= unit.treasureStrengCfg.convertValue_3)
        {
            PropUnit concertMaterial = new PropUnit();
            concertMaterial.id = (uint)unit.treasureStrengCfg.convertItemID_3;
            concertMaterial.num = (uint)(costMini / unit.treasureStrengCfg.convertValue_3);
            costMini = costMini % unit.treasureStrengCfg.convertValue_3;
            list.Add(concertMaterial);
        }
        if (costMini >= unit.treasureStrengCfg.convertValue_4)
        {
            PropUnit concertMaterial = new PropUnit();
            concertMaterial.id = (uint)unit.treasureStrengCfg.convertItemID_4;
            concertMaterial.num = (uint)(costMini / unit.treasureStrengCfg.convertValue_4);
            costMini = costMini % unit.treasureStrengCfg.convertValue_4;
            list.Add(concertMaterial);
        }
        return list;
    }

    /// <summary>
    /// 获取装备回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewEquipList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // Slots whose lookup returns null are already dropped. If no unit remains, the empty list
        // is returned before equipUnits[0] is read.
        List<EquipUnit> equipUnits = GetCurSeleteEquipUnitList();
        if (equipUnits.Count == 0)
        {
            return list;
        }
        PropUnit copper = new PropUnit();
        copper.id = ItemData.COPPERID;
        copper.num = 0;
        PropUnit exploit = new PropUnit();
        exploit.id = ItemData.EXPLOIT;
        exploit.num = 0;
        int addExp = 0;
        // Sums copper spent, the exploit extraItemNum from each strength config, and the refine
        // exp (current exp plus the config allcost) across all selected equips.
        for (int i = 0; i < equipUnits.Count; i++)
        {
            /// 投入的强化金币
            copper.num += equipUnits[i].usedCopper;
            exploit.num += (uint)equipUnits[i].strengCfg.extraItemNum;
            /// 计算洗练添加点数 （现长+消耗累计）
            addExp += (int)equipUnits[i].refineCurExp +
                equipUnits[i].refineCfg.allcost;
        }
        if (copper.num > 0)
        {
            list.Add(copper);
        }
        /// 计算消耗道具
        int[] index = new int[]{
        addExp/equipUnits[0].refineCfg.costitemValue_4,
        addExp % equipUnits[0].refineCfg.costitemValue_4,
        };
        index[1] = index[1] / equipUnits[0].refineCfg.costitemValue_1;
        if (index[1] != 0)
        {
            PropUnit one = new PropUnit();
            one.id = (uint)equipUnits[0].refineCfg.costitem_1;
            one.num = (uint)index[1];
            list.Add(one);
        }
        if (index[0] != 0)
        {
            PropUnit one = new PropUnit();
            one.id = (uint)equipUnits[0].refineCfg.costitem_4;
            one.num = (uint)index[0];
            list.Add(one);
        }
        /// 返回星星材料
        List<PropUnit> startList = ALDAREX.GameDataMgr.equipData.GetStarsRecovery(equipUnits);
        for (int i = 0; i < startList.Count; i++)
        {
            list.Add(startList[i]);
        }
        /// 返回宝石材料
        List<PropUnit> gemstoneList = ALDAREX.GameDataMgr.equipData.GetGemstoneRecovery(equipUnits);
        for (int i = 0; i < gemstoneList.Count; i++)
        {
            list.Add(gemstoneList[i]);
        }
        // Exploit is added last, and only when positive.
        if(exploit.num > 0)
        {
            list.Add(exploit);
        }
        return list;
    }

    /// <summary>
    /// 获取天戏回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewGodEquipList()
    {
        List<PropUnit> list = new List<PropUnit>();
        PropUnit itemProp = new PropUnit();
        itemProp.id = ItemData.GODEQUIPBEST;
        // All filled slots add their item config add_value into one GODEQUIPBEST row. The row is
        // added even when the sum is zero.
        for (int i = 0; i < CurSeleteGodEquipList.Length; i++)
        {
            if (CurSeleteGodEquipList[i].id != 0)
            {
                itemProp.num += (uint)CfgMgr.Instance.GetItemCfg((int)CurSeleteGodEquipList[i].id).add_value;
            }
        }
        list.Add(itemProp);

        return list;
    }
    /// <summary>
    /// 获取神器回收预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewHallowsList()
    {
        List<HallowsUnit> unitList = new List<HallowsUnit>();
        // Non-empty slots are resolved to units, and hallowsData builds the preview from those
        // units.
        for (int i = 0; i < CurSelectHallowsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSelectHallowsList[i]))
            {
                unitList.Add(ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(CurSelectHallowsList[i]));
            }
        }
        return ALDAREX.GameDataMgr.hallowsData.RecoveryHallowsPreview(unitList);
    }
    /// <summary>
    /// 获取将魂分解预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewLoyaltySoulList()
    {
        List<LoyaltySoulUnit> unitList = new List<LoyaltySoulUnit>();
        // Non-empty slots are resolved to loyalty soul units, and loyaltySoulData builds the
        // preview from them.
        for (int i = 0; i < CurSelectLoyaltyPropsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSelectLoyaltyPropsList[i]))
            {
                unitList.Add(ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(CurSelectLoyaltyPropsList[i]));
            }
        }
        return ALDAREX.GameDataMgr.loyaltySoulData.GetRecoveryloyaltySoulPreview(unitList);
    }
    /// <summary>
    /// 获取宠物分解预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewPetResolveList()
    {
        List<PropUnit> list = new List<PropUnit>();
        int resolveCount = 0;
        // Each selected pet adds its cfg.pet_resolve value to a single PET_RESOLVE_ITEM_ID row.
        // That row is added even when every slot is empty and the count is zero.
        for (int i = 0; i < CurSeleteResolvePetList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSeleteResolvePetList[i]))
            {
                PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(CurSeleteResolvePetList[i]);
                resolveCount += unit.cfg.pet_resolve;
            }
        }
        PropUnit item = new PropUnit();
        item.id = PetsData.PET_RESOLVE_ITEM_ID;
        item.num = (uint)resolveCount;
        list.Add(item);
        return list;
    }
    /// <summary>
    /// 获取将魂重生预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewLoyaltySoulReBornList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // The preview is built entirely by loyaltySoulData from the single reborn id.
        list = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulReBornPreview(CurSelectLoyaltyReBornID);
        return list;
    }
    /// <summary>
    /// 获取宠物培养重置材料预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewPetBeRebornList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // The pet's growth cost items are copied one to one into PropUnits, zero counts included.
        PetUnit unit = ALDAREX.GameDataMgr.petsData.GetPetUnit(CurSeleteBeRebornPetId);
        List<Items> CostItems = unit.GetGrowupCostItemList();
        for (int i = 0; i < CostItems.Count; i++)
        {
            PropUnit one = new PropUnit();
            one.id = CostItems[i].id;
            one.num = CostItems[i].num;
            list.Add(one);
        }
        return list;
    }
    /// <summary>
    /// 获取装备重生预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewEquipRebornList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // Works like GetPreviewEquipList, but for the single reborn equip, so equipUnits[0] is
        // that unit. It adds no exploit row, and the result goes through JSUtil.MergeSimilar
        // before it is returned.
        List<EquipUnit> equipUnits = GetCurSeleteEquipRebornUnitList();
        if (equipUnits.Count == 0)
        {
            return list;
        }
        PropUnit copper = new PropUnit();
        copper.id = ItemData.COPPERID;
        copper.num = 0;
        int addExp = 0;
        for (int i = 0; i < equipUnits.Count; i++)
        {
            /// 投入的强化金币
            copper.num += equipUnits[i].usedCopper;
            /// 计算洗练添加点数 （现长+消耗累计）
            addExp += (int)equipUnits[i].refineCurExp +
                equipUnits[i].refineCfg.allcost;
        }
        if (copper.num > 0)
        {
            list.Add(copper);
        }
        /// 计算消耗道具
        int[] index = new int[]{
        addExp/equipUnits[0].refineCfg.costitemValue_4,
        addExp % equipUnits[0].refineCfg.costitemValue_4,
        };
        index[1] = index[1] / equipUnits[0].refineCfg.costitemValue_1;
        if (index[1] != 0)
        {
            PropUnit one = new PropUnit();
            one.id = (uint)equipUnits[0].refineCfg.costitem_1;
            one.num = (uint)index[1];
            list.Add(one);
        }
        if (index[0] != 0)
        {
            PropUnit one = new PropUnit();
            one.id = (uint)equipUnits[0].refineCfg.costitem_4;
            one.num = (uint)index[0];
            list.Add(one);
        }
        /// 返回星星材料
        List<PropUnit> startList = ALDAREX.GameDataMgr.equipData.GetStarsRecovery(equipUnits);
        for (int i = 0; i < startList.Count; i++)
        {
            list.Add(startList[i]);
        }
        /// 返回宝石材料
        List<PropUnit> gemstoneList = ALDAREX.GameDataMgr.equipData.GetGemstoneRecovery(equipUnits);
        for (int i = 0; i < gemstoneList.Count; i++)
        {
            list.Add(gemstoneList[i]);
        }
        list = JSUtil.MergeSimilar(list);
        return list;
    }
    /// <summary>
    /// 获取美人培养重置材料预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewBeautyList()
    {
        // The table id is offset by 7001000 to form the lookup key, so table id 5 looks up
        // 7001005. The returned items are copied one to one.
        HaremBeautyAttUnit beautyAttUnit = ALDAREX.GameDataMgr.haremData.ReturnBeautyUnit(CurSelectBeautyTableId + 7001000);
        List<PropUnit> list = new List<PropUnit>();
        List<Items> itemList = ALDAREX.GameDataMgr.haremData.ReturnUpPropNum(beautyAttUnit);
        for (int i = 0; i < itemList.Count; i++)
        {
            PropUnit prop = new PropUnit();
            prop.id = itemList[i].id;
            prop.num = itemList[i].num;
            list.Add(prop);
        }
        return list;
    }
    /// <summary>
    /// 获取兵书重生预览
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPreviewArmsBookReBornList()
    {
        List<PropUnit> list = new List<PropUnit>();
        // The preview is built entirely by armsCourtData from the single arms book id.
        list = ALDAREX.GameDataMgr.armsCourtData.ReturnReBornProp(CurSelectArmsBookReID);
        return list;
    }
    /// <summary>
    /// 清空装备索引
    /// </summary>
    public void CurSeleteEquipListClear()
    {
        // Slots are overwritten with "" instead of being removed, so the array keeps its five
        // entries.
        for (int i = 0; i < CurSeleteEquipList.Length; i++)
        {
            CurSeleteEquipList[i] = "";
        }
    }
    /// <summary>
    /// 清空天戏索引
    /// </summary>
    public void CurSeleteGodEquipListClear()
    {
        // Resets the existing objects in place, so anything else holding them also sees id and
        // index become 0.
        for (int i = 0; i < CurSeleteGodEquipList.Length; i++)
        {
            CurSeleteGodEquipList[i].id = 0;
            CurSeleteGodEquipList[i].index = 0;
        }
    }
    /// <summary>
    /// 清空宠物分解索引
    /// </summary>
    public void CurSeleteResolveListClear()
    {
        for (int i = 0; i < CurSeleteResolvePetList.Length; i++)
        {
            CurSeleteResolvePetList[i] = "";
        }
    }
    /// <summary>
    /// 清空神器分解索引
    /// </summary>
    public void CurSelectHallowsListClear()
    {
        for (int i = 0; i < CurSelectHallowsList.Length; i++)
        {
            CurSelectHallowsList[i] = "";
        }
    }
    /// <summary>
    /// 清空将魂分解索引
    /// </summary>
    public void CurSelectLoyaltyPropsListClear()
    {
        for (int i = 0; i < CurSelectLoyaltyPropsList.Length; i++)
        {
            CurSelectLoyaltyPropsList[i] = "";
        }
    }
    /// <summary>
    /// 清空典藏分解索引
    /// </summary>
    public void CurSelectArmsBooksListClear()
    {
        for (int i = 0; i < CurSelectArmsBookDeIDList.Length; i++)
        {
            CurSelectArmsBookDeIDList[i] = "";
        }
    }
    /// <summary>
    /// 计算当前回收列表装备
    /// </summary>
    /// <returns></returns>
    public List<string> GetCurSeleteEquipList()
    {
        // Returns the non-empty ids in slot order. The next five filters follow the same pattern
        // for their own arrays.
        List<string> list = new List<string>();
        for (int i = 0; i < CurSeleteEquipList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSeleteEquipList[i]))
            {
                list.Add(CurSeleteEquipList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前回收天戏
    /// </summary>
    /// <returns></returns>
    public List<GodEquipReUnit> GetCurSeleteGodEquipList()
    {
        // An id of 0 marks an empty slot, so only slots with a real id are returned.
        List<GodEquipReUnit> list = new List<GodEquipReUnit>();
        for (int i = 0; i < CurSeleteGodEquipList.Length; i++)
        {
            if (CurSeleteGodEquipList[i].id != 0)
            {
                list.Add(CurSeleteGodEquipList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前分解宠物
    /// </summary>
    /// <returns></returns>
    public List<string> GetCurSeleteResolvePetList()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < CurSeleteResolvePetList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSeleteResolvePetList[i]))
            {
                list.Add(CurSeleteResolvePetList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前分解神器
    /// </summary>
    /// <returns></returns>
    public List<string> GetCurSelectResolveHallowsList()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < CurSelectHallowsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSelectHallowsList[i]))
            {
                list.Add(CurSelectHallowsList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前分解将魂
    /// </summary>
    /// <returns></returns>
    public List<string> GetCurSelectResolveLoyaltyPropsList()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < CurSelectLoyaltyPropsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSelectLoyaltyPropsList[i]))
            {
                list.Add(CurSelectLoyaltyPropsList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前分解典藏
    /// </summary>
    /// <returns></returns>
    public List<string> GetCurSelectResolveArmsBookPropsList()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < CurSelectArmsBookDeIDList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSelectArmsBookDeIDList[i]))
            {
                list.Add(CurSelectArmsBookDeIDList[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前回收界面装备数据
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetCurSeleteEquipUnitList()
    {
        // Slots whose id no longer resolves to an equip unit are skipped, so the result can be
        // shorter than the number of filled slots.
        List<EquipUnit> list = new List<EquipUnit>();
        for (int i = 0; i < CurSeleteEquipList.Length; i++)
        {
            if (!string.IsNullOrEmpty(CurSeleteEquipList[i]))
            {
                EquipUnit unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(CurSeleteEquipList[i]);
                if (unit != null)
                {
                    list.Add(unit);
                }
            }
        }
        return list;
    }
    /// <summary>
    /// 计算当前装备重生装备数据
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetCurSeleteEquipRebornUnitList()
    {
        List<EquipUnit> list = new List<EquipUnit>();
        // The result holds at most one unit, and holds none when the id is empty or unresolved.
        if (!string.IsNullOrEmpty(CurSeleteEquipRebornID))
        {
            EquipUnit unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(CurSeleteEquipRebornID);
            if (unit != null)
            {
                list.Add(unit);
            }
        }
        return list;
    }
    /// <summary>
    /// 获取过滤出真正的装备列表，要过滤掉武将和宝具装备
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetEquipList()
    {
        // Keeps only equips with heroId 0, meaning not assigned to a hero, then sorts them with
        // EquipItemSort.
        List<EquipUnit> list = new List<EquipUnit>();
        List<EquipUnit> AllEquipList = ALDAREX.GameDataMgr.equipData.GetEquipList();
        for (int i = 0; i < AllEquipList.Count; i++)
        {
            if (AllEquipList[i].heroId == 0)
            {
                list.Add(AllEquipList[i]);
            }
        }
        if (list.Count > 1)
        {
            list.Sort(EquipItemSort);
        }
        return list;
    }
    /// <summary>
    /// Orders by Quatily through JSUtil.CompareTo and breaks ties by id.
    /// </summary>
    private int EquipItemSort(EquipUnit a, EquipUnit b)
    {
        int result = 0;
        result = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
        if (result == 0)
        {
            result = JSUtil.CompareTo(a.id, b.id);
        }
        return result;
    }
    /// <summary>
    /// 获取自动回收装备列表
    /// </summary>
    /// <returns></returns>
    public string[] GetAutoEquipList()
    {
        // Walks the sorted candidates and takes at most five whose Quatily is at most RED. Items
        // of exactly RED quality can therefore be picked, and isHaveHighEquip then reports them.
        // At player level 40 or above, any such item qualifies. Below 40, an item must have
        // refineLv or strengthenLv above 1. The result always has five entries, padded with "".
        List<string> list = new List<string>();
        List<EquipUnit> all = GetEquipList();
        string[] autoEquipList = new string[5];
        bool higher = (ALDAREX.GameDataMgr.playerData.Level >= 40);
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i].Quatily <= PROP_QUATILY.RED && list.Count < 5)
            {
                if(higher)
                {
                    list.Add(all[i].equipId);
                }
                else
                {
                    if(all[i].refineLv > 1 || all[i].strengthenLv > 1)
                    {
                        list.Add(all[i].equipId);
                    }
                }
            }
        }
        for (int i = 0; i < autoEquipList.Length; i++)
        {
            if (i < list.Count)
            {
                autoEquipList[i] = list[i];
            }
            else
            {
                autoEquipList[i] = "";
            }
        }
        return autoEquipList;
    }
    /// <summary>
    /// 获取自动回收天戏列表
    /// </summary>
    /// <returns></returns>
    public uint[] GetAutoGodEquipList()
    {
        // Takes the first five god-equip props below ORANGE quality in source order. Unused
        // entries stay 0, and the result holds raw ids rather than GodEquipReUnit objects.
        uint[] recoveryIds = new uint[5];
        int index = 0;
        List<PropUnit> AllGodList = ALDAREX.GameDataMgr.propData.GetGodEquipList();
        //紫色以及紫色以下品质
        for (int i = 0; i < AllGodList.Count; i++)
        {
            if ((int)AllGodList[i].Quatily < (int)PROP_QUATILY.ORANGE)
            {
                recoveryIds[index] = AllGodList[i].id;
                index++;
                if (index >= 5)
                {
                    break;
                }
            }
        }
        return recoveryIds;
    }
    /// <summary>
    /// 获取宝具列表
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetBaowuList()
    {
        // Keeps treasures not assigned to a hero that have strengthenLv above 1 or any refine
        // level, then sorts them.
        List<EquipUnit> list = new List<EquipUnit>();
        List<EquipUnit> AllEquipList = ALDAREX.GameDataMgr.equipData.GetBaowuList();
        for (int i = 0; i < AllEquipList.Count; i++)
        {
            if (AllEquipList[i].heroId == 0)
            {
                if (AllEquipList[i].strengthenLv > 1 || AllEquipList[i].refineLv > 0)
                {
                    list.Add(AllEquipList[i]);
                }
            }
        }
        if (list.Count > 1)
        {
            list.Sort(EquipItemSort);
        }
        return list;
    }
    /// <summary>
    /// 获取装备重生的装备数据
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetEquipRebornList()
    {
        // The same filter as GetBaowuList, plus equips with any star level, drawn from the equip
        // list.
        List<EquipUnit> list = new List<EquipUnit>();
        List<EquipUnit> AllEquipList = ALDAREX.GameDataMgr.equipData.GetEquipList();
        for (int i = 0; i < AllEquipList.Count; i++)
        {
            if (AllEquipList[i].heroId == 0)
            {
                if (AllEquipList[i].strengthenLv > 1 || AllEquipList[i].refineLv > 0 || AllEquipList[i].starsLv > 0)
                {
                    list.Add(AllEquipList[i]);
                }
            }
        }
        if (list.Count > 1)
        {
            list.Sort(EquipItemSort);
        }
        return list;
    }
    /// <summary>
    /// 获取武将列表
    /// </summary>
    /// <returns></returns>
    public List<HeroUnit> GetHeroList()
    {
        // Keeps only heroes that isHeroRe accepts, then sorts them by quality and id.
        List<HeroUnit> allList = new List<HeroUnit>();
        List<HeroUnit> unitAll = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.INVALID, false, false);
        for (int i = 0; i < unitAll.Count; i++)
        {
            if (isHeroRe(unitAll[i]))
            {
                allList.Add(unitAll[i]);
            }
        }
        if (allList.Count > 1)
        {
            allList.Sort(HeroItemSort);
        }
        return allList;
    }
    public bool isHeroRe(HeroUnit unit)
    {
        // Only idle heroes qualify. A hero also needs at least one sign of investment: level above
        // 1, quality above 1, a soul level, a cultivation, or any non-zero py_ stat.
        if (unit.state == HERO_STATE.IDLE)
        {
            if (unit.lv > 1 ||
                (int)unit.quatily > 1 ||
                unit.soulLevel > 0 ||
                unit.cultivateTimes > 0 ||
                unit.py_attack != 0 ||
                unit.py_phy_def != 0 ||
                unit.py_mag_def != 0 ||
                unit.py_hp != 0)
            {
                return true;
            }
        }
        return false;
    }
    private int HeroItemSort(HeroUnit a, HeroUnit b)
    {
        int result = 0;
        result = JSUtil.CompareTo((int)a.quatily, (int)b.quatily);
        if (result == 0)
        {
            result = JSUtil.CompareTo(a.id, b.id);
        }
        return result;
    }
    /// <summary>
    /// 获取所有装备列表
    /// </summary>
    /// <returns></returns>
    public string[] GetAllGetEquipList()
    {
        // Unlike GetAutoEquipList, the result is not padded. Its length is the smaller of the
        // candidate count and 5, and it is empty when there are no candidates.
        List<EquipUnit> unitAll = this.GetEquipList();
        int count = UnityEngine.Mathf.Min(unitAll.Count, 5);
        string[] equipIds = new string[count];
        for (int i = 0; i < equipIds.Length; i++)
        {
            equipIds[i] = unitAll[i].equipId;
        }
        return equipIds;
    }
    /// <summary>
    /// 获取所有天戏列表
    /// </summary>
    /// <returns></returns>
    public GodEquipReUnit[] GetAllGetGodEquipList()
    {
        // Always returns five entries. Missing ones are filled with fresh GodEquipReUnit objects,
        // the same filler the constructor uses.
        List<GodEquipReUnit> unitAll = ALDAREX.GameDataMgr.propData.GetGodEquipSptList();
        int count = UnityEngine.Mathf.Min(unitAll.Count, 5);
        GodEquipReUnit[] Ids = new GodEquipReUnit[5];
        for (int i = 0; i < Ids.Length; i++)
        {
            if (i < unitAll.Count)
            {
                Ids[i] = unitAll[i];
            }
            else
            {
                Ids[i] = new GodEquipReUnit();
            }
        }
        return Ids;
    }
    /// <summary>
    /// 获取自动所有天戏列表
    /// </summary>
    /// <returns></returns>
    public GodEquipReUnit[] GetAllGetAutoGodEquipList()
    {
        // Same shape as GetAllGetGodEquipList, but the candidates come from the auto list.
        List<GodEquipReUnit> unitAll = ALDAREX.GameDataMgr.propData.GetGodEquipSptAutoList();
        int count = UnityEngine.Mathf.Min(unitAll.Count, 5);
        GodEquipReUnit[] Ids = new GodEquipReUnit[5];
        for (int i = 0; i < Ids.Length; i++)
        {
            if (i < unitAll.Count)
            {
                Ids[i] = unitAll[i];
            }
            else
            {
                Ids[i] = new GodEquipReUnit();
            }
        }
        return Ids;
    }
    /// <summary>
    /// 获取所有宠物回收分解列表
    /// </summary>
    /// <returns></returns>
    public string[] GetAllGetResolvePetList()
    {
        // Returns the UiId of at most the first five candidates, with no padding.
        List<PetUnit> unitAll = ALDAREX.GameDataMgr.petsData.GetPetList_resolve();
        int count = UnityEngine.Mathf.Min(unitAll.Count, 5);
        string[] ids = new string[count];
        for (int i = 0; i < ids.Length; i++)
        {
            ids[i] = unitAll[i].UiId;
        }
        return ids;
    }
    /// <summary>
    /// 计算回收界面是否有回收提示
    /// </summary>
    /// <returns></returns>
    public bool isRecoveryEquipRedHint()
    {
        // While the recovery function is closed, no hint is shown, whatever the selection.
        bool isOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_ID.RECOVERY, false);
        if (!isOpen)
        {
            return false;
        }
        return this.isAutoEquipRedHint();
    }
    /// <summary>
    /// 自动回收装备是否红点
    /// </summary>
    /// <returns></returns>
    public bool isAutoEquipRedHint()
    {
        // Returns true when any non-empty auto pick is missing from every current selection slot.
        // If the auto picks are A and B and the slots hold only A, B is missing and the result is
        // true.
        string[] autoEquipList = this.GetAutoEquipList();
        for (int i = 0; i < autoEquipList.Length; i++)
        {
            if (!string.IsNullOrEmpty(autoEquipList[i]))
            {
                bool isSelect = false;
                for (int j = 0; j < CurSeleteEquipList.Length; j++)
                {
                    if (autoEquipList[i] == CurSeleteEquipList[j])
                    {
                        isSelect = true;
                        break;
                    }
                }
                if (!isSelect)
                {
                    return true;
                }

            }
        }
        return false;
    }
    public bool IsLoyaltyRedPoint()
    {
        return ALDAREX.GameDataMgr.loyaltySoulData.IsHaveNotHighQualityRecoveryLoyaltySoul();
    }
    /// <summary>
    /// 清空回收选择记录
    /// </summary>
    public void ClearRecoverySelectList()
    {
        // Resets every selection: array slots become "" or id 0, and single ids become "" or 0.
        // recoveryType, RewardList, CurSelectBeautyTableId and CurSelectBeautyId are left
        // unchanged.
        this.CurSeleteEquipListClear();
        this.CurSeleteGodEquipListClear();
        this.CurSeleteResolveListClear();
        this.CurSelectHallowsListClear();
        this.CurSelectLoyaltyPropsListClear();
        this.CurSelectArmsBooksListClear();
        this.CurSeleteTreasureID = "";
        this.CurSeleteHeroID = 0;
        this.CurSeleteBeRebornPetId = "";
        this.CurSeleteEquipRebornID = "";
        this.CurSelectLoyaltyReBornID = "";
        this.CurSelectArmsBookReID = "";
    }
}
