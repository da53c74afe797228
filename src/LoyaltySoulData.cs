/*
 * Client-side store and calculator for loyalty souls: it holds the server-fed soul backpack, the
 * souls and gifts the player has picked in the UI, and a cached copy of the gift config, then
 * answers previews and permission checks from them. Most methods find souls by scanning
 * loyaltySoulUnitList through GetLoyaltySoulUnit, and read hero and item state from
 * ALDAREX.GameDataMgr and cost rows from CfgMgr. Recycle and rebirth previews merge config costs
 * into PropUnit lists through CalLoyaltySoulRecoveryPropList. The star-up check reads the
 * curSelect lists, so the UI must fill them before calling it, and Reset empties that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZMG;


/// <summary>
/// Plain data holder with no base class. The backpack and selection lists are replaced only in the
/// constructor, and callers mutate them in place, so code elsewhere may keep references to these
/// lists across Reset.
/// </summary>
public class LoyaltySoulData
{
    #region 常量
    /// <summary>
    /// Static and writable, not const. GetStarConsumList stamps this id on its first two entries,
    /// whose counts are soul counts rather than inventory amounts.
    /// </summary>
    public static uint LOYALTYSOULITEMID = 3271000;
    #endregion

    #region 属性

    //忠诚之魂的信息面板打开途径
    public LoyaltySoulInfoFaceMdt.PanelWay loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.BackPack;

    public LoyaltySoulInfoFaceMdt.LoyaltyConsumType curLoyaltyConsumType;

    //来自服务器，忠诚之魂的背包列表;
    public List<LoyaltySoulUnit> loyaltySoulUnitList { get; private set; }

    //选择忠诚之魂玩法中，给武将穿戴的界面;
    public List<LoyaltySoulUnit> loyaltySoulSelectList { get; private set; }

    //忠诚数据列表
    public List<JSCZCLoyalGiftCfg> JSCZCLoyalGiftCfgList { get; private set; }

    //当前选择忠诚之魂的位置，就忠诚魂穿在hero身上的孔位置;
    public uint curSelectPositionType = 1;

    //选择忠诚之魂玩法中，给武将穿戴的界面：可以穿戴的魂之间的分隔;
    public int notWearEndIndex { get; private set; }

    //升星时选择消耗的魂列表;
    public List<string> curSelectLoyaltyList;
    /// <summary>
    /// Ids picked as same-type star-up fodder. IsAllowStarLevelLoyalrtSoul compares its Count with
    /// the first star cost entry, and GetAnyLoyaltySoulList leaves out any soul listed here so one
    /// soul cannot be picked twice.
    /// </summary>
    public List<string> curSelectSameLoyaltyList;

    //提升忠诚值时选择的礼物列表;
    public List<PropUnit> curSelectGiftList;

    //二次提示弹窗是否提示;
    public bool isTipSecondWindow = true;

    //忠诚值等级的最高等级;
    public readonly int loyaltyLevelMax = 100;
    //忠诚之魂的强化等级最大值;
    public readonly int loyaltyStrengthMax = 200;
    //忠诚之魂的升星等级的最大值;
    public readonly int loyaltyStarMax = 35;

    //当前选择魂详细信息的魂ID;
    public string curLoyaltySoulID;
    //当前选择忠诚之礼的ITEMID;
    public int curLoyaltyGiftID;
    //是否是提升忠诚值后升级;
    public bool IsRewardLevelUp;
    #endregion;

    /// <summary>
    /// The lists are created before InitLoyaltyGiftCfg runs because that method appends to
    /// JSCZCLoyalGiftCfgList. Since the setters are private, these list instances stay for the
    /// object's lifetime.
    /// </summary>
    public LoyaltySoulData()
    {
        // Backpack content is added only through AddLoyaltySoulToList and removed through
        // RemoveLoyaltySoulInList or Reset.
        loyaltySoulUnitList = new List<LoyaltySoulUnit>();
        loyaltySoulSelectList = new List<LoyaltySoulUnit>();
        JSCZCLoyalGiftCfgList = new List<JSCZCLoyalGiftCfg>();
        curSelectLoyaltyList = new List<string>();
        curSelectSameLoyaltyList = new List<string>();
        curSelectGiftList = new List<PropUnit>();
        // The gift config is cached once here. Reset does not clear it, so the later
        // GetLoyaltyGiftCfg lookups keep working after a reset.
        InitLoyaltyGiftCfg();
    }

    /// <summary>
    /// 初始化忠诚之礼配置列表;
    /// </summary>
    private void InitLoyaltyGiftCfg()
    {
        // The emptiness guard keeps a repeated call from appending every config row a second time.
        // The rows keep the enumeration order of the config dictionary, and GetHeroReBornPreview
        // depends on that order.
        if (JSCZCLoyalGiftCfgList.Count == 0)
        {
            // Only the values are kept, and the int keys are dropped. GetLoyaltyGiftCfg later
            // matches on item_id instead of the key.
            foreach (KeyValuePair<int, JSCZCLoyalGiftCfg> pair in CfgMgr.Instance.GetZCLoyalGiftCfgDic())
            {
                JSCZCLoyalGiftCfgList.Add(pair.Value);
            }
        }
    }

    #region 回收 放生预览方法;
    /// <summary>
    /// 获取白魂回收的列表;
    /// </summary>
    /// <returns></returns>
    public List<LoyaltySoulUnit> GetLoyaltySoulUnitRecoveryList()
    {
        // Recycle candidates are the unequipped souls (equipHeroID 0) of any quality. For a
        // backpack of [A equipped, B, C] the result is [C, B].
        List<LoyaltySoulUnit> reList = new List<LoyaltySoulUnit>();
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            if(loyaltySoulUnitList[i].equipHeroID == 0)
            {
                //不是上阵属性;
                reList.Add(loyaltySoulUnitList[i]);
            }
        }
        // Reversing puts the souls at the end of the backpack first. After LoyaltySoulSort those
        // are the lowest-ranked unequipped souls.
        reList.Reverse();
        return reList;
    }

    /// <summary>
    /// 背包内是否存在不是紫色的忠诚之魂;
    /// </summary>
    /// <returns></returns>
    public bool IsHaveNotHighQualityRecoveryLoyaltySoul()
    {
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            // A soul counts only when both conditions hold: it is unequipped and its quality enum
            // is below PQ_HIGH. The method returns at the first such soul.
            if (loyaltySoulUnitList[i].equipHeroID == 0 && (int)loyaltySoulUnitList[i].quatily < (int)PROP_QUATILY.PQ_HIGH)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取回收列表的前五个忠诚之魂ID(不包括空的);
    /// </summary>
    /// <returns></returns>
    public string[] GetAllLoyaltySoulUnitRecoveryList(bool isLimitQuality = true)
    {
        // Takes at most the first five recycle candidates and only then filters them. High-quality
        // souls among those five are dropped without being replaced. For candidates [H, L1, L2,
        // L3, L4, L5] with isLimitQuality true, the result is [L1, L2, L3, L4].
        List<LoyaltySoulUnit> list = GetLoyaltySoulUnitRecoveryList();
        // Mathf.Min keeps the array at zero length when there are no candidates, so the method
        // then returns an empty array.
        int length = Mathf.Min(list.Count, 5);
        string[] array = new string[length];
        for (int j = 0; j < array.Length; j++)
        {
            if (isLimitQuality)
            {
                if ((int)list[j].quatily >= (int)PROP_QUATILY.PQ_HIGH)
                {
                    // Null marks a filtered slot. The compaction pass below removes it.
                    array[j] = null;
                }
                else
                {
                    array[j] = list[j].loyaltySoulID;
                }
            }
            else
            {
                array[j] = list[j].loyaltySoulID;
            }

        }
        // Compaction step: it copies only the non-empty ids, so the returned array has no gaps.
        List<string> newList = new List<string>();
        for (int i = 0; i < array.Length; i++)
        {
            if (!string.IsNullOrEmpty(array[i]))
            {
                newList.Add(array[i]);
            }
        }
        return newList.ToArray();
    }

    /// <summary>
    /// 获取找魂回收的预览
    /// </summary>
    /// <param name="loyaltySoulRecoveryList"></param>
    /// <returns></returns>
    public List<PropUnit> GetRecoveryloyaltySoulPreview(List<LoyaltySoulUnit> loyaltySoulRecoveryList)
    {
        // Builds the recycle preview in two buckets. Strengthen and star materials go to list; the
        // souls' box items go to boxList. Both buckets are merged by item id across every soul
        // passed in.
        List<PropUnit> list = new List<PropUnit>();
        List<PropUnit> boxList = new List<PropUnit>();

        for (int i = 0; i < loyaltySoulRecoveryList.Count; i++)
        {
            // Each call adds this soul's costs into the shared buckets. Two souls that need the
            // same material give one summed entry.
            CalLoyaltySoulRecoveryPropList(list, boxList, loyaltySoulRecoveryList[i]);
        }

        //移除数量为0的物品;
        for (int i = list.Count - 1; i >= 0; i--)
        {
            // Walking backwards keeps indexes valid while RemoveAt shifts the later entries.
            if (list[i].num == 0)
            {
                list.RemoveAt(i);
            }
            else
            {
                //获取的材料缩减;
                list[i].num = (uint)(list[i].num * CfgMgr.Instance.GetAllConfigCfg(1635).int_value / 10000f);
            }
        }

        for (int i = boxList.Count - 1; i >= 0; i--)
        {
            if (boxList[i].num == 0)
            {
                boxList.RemoveAt(i);
            }
        }

        // The soul type's own return items are merged after the scaling pass, so they are not
        // scaled. Where they share an id with a scaled material, they are added on top of the
        // scaled amount.
        GetSelfRecoveryPreview(list, loyaltySoulRecoveryList);
        // Box entries go last and are never scaled. Only their zero-amount entries were removed
        // above.
        list.AddRange(boxList);

        return list;
    }

    /// <summary>
    /// 获取魂本身的放生配置;
    /// </summary>
    /// <param name="list"></param>
    /// <param name="unitList"></param>
    private List<PropUnit> GetSelfRecoveryPreview(List<PropUnit> list, List<LoyaltySoulUnit> unitList)
    {
        // For each soul, adds up to two return items from its soul type config. Slots with id 0
        // are skipped. Items are merged into the passed list by id, so the caller's list is
        // changed in place and also returned.
        PropUnit propUnit = null;
        for (int i = 0; i < unitList.Count; i++)
        {
            JSCZCSoulTypeCfg cfg = CfgMgr.Instance.GetZCSoulTypeCfg((int)unitList[i].loyaltySoulTypeID);
            // The return_id2 branch below repeats this logic for the second slot.
            if (cfg.return_id1 != 0)
            {
                if (IsContainProp(list, (uint)cfg.return_id1, out propUnit))
                {
                    propUnit.num += (uint)cfg.return_num1;
                }
                else
                {
                    list.Add(new PropUnit() { id = (uint)cfg.return_id1, num = (uint)cfg.return_num1 });
                }
            }
            if (cfg.return_id2 != 0)
            {
                if (IsContainProp(list, (uint)cfg.return_id2, out propUnit))
                {
                    propUnit.num += (uint)cfg.return_num2;
                }
                else
                {
                    list.Add(new PropUnit() { id = (uint)cfg.return_id2, num = (uint)cfg.return_num2 });
                }
            }
        }
        return list;
    }
    /// <summary>
    /// Linear search that stops at the first entry with a matching id. PropUnit is a reference
    /// type, since prop can be null, so callers that add to prop.num update the entry inside the
    /// list.
    /// </summary>
    private bool IsContainProp(List<PropUnit> list, uint itemID, out PropUnit prop)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].id == itemID)
            {
                prop = list[i];
                return true;
            }
        }
        prop = null;
        return false;
    }

    /// <summary>
    /// 回收栏里是否有高品质忠诚之魂;
    /// </summary>
    /// <returns></returns>
    public bool IsHaveHighQualityLoyaltySoul()
    {
        // Checks the recycle slots held by recoveryData. Empty slots are skipped, and the method
        // returns true at the first soul at PQ_HIGH or above.
        string[] xSelectLoyaltyPropsList = ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList;
        for (int i = 0; i < xSelectLoyaltyPropsList.Length; i++)
        {
            if (!string.IsNullOrEmpty(xSelectLoyaltyPropsList[i]) && (int)GetLoyaltySoulUnit(xSelectLoyaltyPropsList[i]).quatily >= (int)PROP_QUATILY.PQ_HIGH)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as IsHaveHighQualityLoyaltySoul, but over any list of ids instead of the recycle
    /// slots.
    /// </summary>
    public bool IsHaveHighQuality(List<string> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (!string.IsNullOrEmpty(list[i]) && (int)GetLoyaltySoulUnit(list[i]).quatily >= (int)PROP_QUATILY.PQ_HIGH)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 回收栏里是否有高品质发育忠诚之魂;
    /// </summary>
    /// <returns></returns>
    public bool IsHaveHighGrowQuality(List<string> list, string loyaltySoulID)
    {
        // Compares each listed soul's grow quality with the reference soul's. Only a strictly
        // greater value counts, so equal grow quality returns false.
        int quality = (int)GetLoyaltySoulUnit(loyaltySoulID).growQuatily;
        for (int i = 0; i < list.Count; i++)
        {
            if (!string.IsNullOrEmpty(list[i]) && (int)GetLoyaltySoulUnit(list[i]).growQuatily > quality)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否是某一品质
    /// </summary>
    /// <returns></returns>
    public bool IsIsHaveHighQuality(string loyaltySoulID)
    {
        // A null or empty id returns false before any lookup.
        if (string.IsNullOrEmpty(loyaltySoulID))
        {
            return false;
        }
        if ((int)GetLoyaltySoulUnit(loyaltySoulID).quatily >= (int)PROP_QUATILY.PQ_HIGH)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 回收栏里是否有高品质发育忠诚之魂;
    /// </summary>
    /// <returns></returns>
    public bool IsHaveHighGrowQuality(string loyaltySoulID, string curloyaltySoulID)
    {
        // Two-id form of IsHaveHighGrowQuality. It reads the reference soul's grow quality first,
        // then tests a single candidate with the same strict greater-than rule.
        int quality = (int)GetLoyaltySoulUnit(curloyaltySoulID).growQuatily;
        if (string.IsNullOrEmpty(loyaltySoulID))
        {
            return false;
        }
        if ((int)GetLoyaltySoulUnit(loyaltySoulID).growQuatily > quality)
        {
            return true;
        }
        return false;
    }

    #endregion

    #region 重塑 重生预览方法;

    /// <summary>
    /// 获取可重生的魂列表，除去已穿戴的;
    /// </summary>
    /// <returns></returns>
    public List<LoyaltySoulUnit> GetLoyaltySoulUnitReBornList()
    {
        // Rebirth candidates are unequipped souls with IsGrowUP set. They are reversed for the
        // same display order as the recycle list.
        List<LoyaltySoulUnit> reList = new List<LoyaltySoulUnit>();
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            if (loyaltySoulUnitList[i].IsGrowUP && loyaltySoulUnitList[i].equipHeroID == 0)
            {
                reList.Add(loyaltySoulUnitList[i]);
            }
        }
        reList.Reverse();
        return reList;
    }
    /// <summary>
    /// 获取魂本身重塑预览属性
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public List<PropUnit> GetLoyaltySoulReBornPreview(string loyaltySoulID)
    {
        // Rebirth preview for a single soul. It uses the same cost summing as recycling, but it
        // does not apply the 1635 scaling or add the soul type's own return items.
        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(loyaltySoulID);

        List<PropUnit> list = new List<PropUnit>();
        List<PropUnit> boxList = new List<PropUnit>();
        // The fresh empty lists mean merging only happens within this one soul's costs.
        CalLoyaltySoulRecoveryPropList(list, boxList, loyaltySoulUnit);

        //移除数量为0的物品;
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].num == 0)
            {
                list.RemoveAt(i);
            }
        }
        for (int i = boxList.Count - 1; i >= 0; i--)
        {
            if (boxList[i].num == 0)
            {
                boxList.RemoveAt(i);
            }
        }

        // As in the recycle preview, box entries follow the material entries.
        list.AddRange(boxList);

        return list;
    }
    /// <summary>
    /// 获取武将忠诚值的重置预览数据;
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<PropUnit> GetHeroReBornPreview(uint heroID)
    {
        // Converts a hero's invested loyalty back into gifts. The total is the current
        // loyaltyValue plus loyal_total from the current level's row. Gifts of the hero's country
        // whose level is at most config 1637's int_value are used, with config-order entries 0, 1
        // and 2 taken as A, B and C.
        List<PropUnit> list = new List<PropUnit>();
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);

        //当前所有忠诚之礼的预览;
        int reEXP = (int)hero.loyaltyValue + CfgMgr.Instance.GetZCLoyalLevelCfg((int)hero.loyaltyLevel).loyal_total;

        // Indexes 0 to 2 are read below, so at least three gift rows must pass the country and
        // level filter for this hero.
        List<JSCZCLoyalGiftCfg> loyaltyGiftArr = GetLoyaltyGiftCfgByCountry((int)hero.Country, CfgMgr.Instance.GetAllConfigCfg(1637).int_value);
        int A = GetGiftEXP(hero.Country, (uint)loyaltyGiftArr[0].item_id, 1);
        int B = GetGiftEXP(hero.Country, (uint)loyaltyGiftArr[1].item_id, 1);
        int C = GetGiftEXP(hero.Country, (uint)loyaltyGiftArr[2].item_id, 1);

        int curEXP = 0;

        // Greedy split from C down to A. With reEXP 1234, A=10, B=100 and C=500: 2 C gifts (1000)
        // leave 234, then 2 B gifts (200) leave 34, then 3 A gifts (30). The final 4 points have
        // no gift and are dropped.
        if ((reEXP / C) > 0)
        {
            //C级礼物;
            list.Add(new PropUnit() { id = (uint)loyaltyGiftArr[2].item_id, num = (uint)(reEXP / C) });
        }
        // reEXP / C * C is the part that whole C gifts cover, so curEXP is the remainder under C.
        curEXP = reEXP - reEXP / C * C;
        if (curEXP > 0)
        {
            //B级礼物;
            list.Add(new PropUnit() { id = (uint)loyaltyGiftArr[1].item_id, num = (uint)(curEXP / B) });
        }
        // The same remainder step for B. If the B branch was skipped, curEXP is already 0 here.
        curEXP = curEXP - curEXP / B * B;
        if (curEXP > 0)
        {
            //A级礼物;
            list.Add(new PropUnit() { id = (uint)loyaltyGiftArr[0].item_id, num = (uint)(curEXP / A) });
        }

        // A tier whose quotient is 0 (remainder smaller than that gift's EXP) was still added
        // above with num 0, and it is removed here.
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].num == 0)
            {
                list.RemoveAt(i);
            }
        }

        return list;
    }

    #endregion

    #region 计算昊忠诚之魂的消耗物品

    /// <summary>
    /// 计算回收魂的消费品;
    /// </summary>
    /// <param name="list"></param>
    private void CalLoyaltySoulRecoveryPropList(List<PropUnit> list, List<PropUnit> boxList, LoyaltySoulUnit unit)
    {
        // Sums what a soul has absorbed so far. It uses the *_total columns of the rows for its
        // current strengthen and star levels, scaled by its quality multipliers. The consumption
        // checks instead use the *_num columns of the next level's row.
        PropUnit propUnit = null;

        //当前强化消耗
        JSCZCSoulStrengthenCfg strengthenCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg((int)unit.strengthenLevel);
        //当前升星消耗;
        JSCZCSoulStarCfg starCfg = CfgMgr.Instance.GetZCSoulStarCfg((int)unit.starLevel);
        //当前品质消耗;
        JSCZCSoulQualityCfg qualityCfg = CfgMgr.Instance.GetZCSoulQualityCfg((int)unit.quatily - 2);

        // Each of the four strengthen slots is skipped when its material id is 0. Otherwise its
        // amount is merged into list by id.
        if (strengthenCfg.material_id1 != 0)
        {
            if (IsContainProp(list, (uint)strengthenCfg.material_id1, out propUnit))
            {
                propUnit.num += (uint)(strengthenCfg.material_total1 * qualityCfg.strengthen_material1);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)strengthenCfg.material_id1, num = (uint)(strengthenCfg.material_total1 * qualityCfg.strengthen_material1) });
            }
        }
        if (strengthenCfg.material_id2 != 0)
        {
            if (IsContainProp(list, (uint)strengthenCfg.material_id2, out propUnit))
            {
                propUnit.num += (uint)(strengthenCfg.material_total2 * qualityCfg.strengthen_material2);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)strengthenCfg.material_id2, num = (uint)(strengthenCfg.material_total2 * qualityCfg.strengthen_material2) });
            }
        }
        if (strengthenCfg.material_id3 != 0)
        {
            if (IsContainProp(list, (uint)strengthenCfg.material_id3, out propUnit))
            {
                propUnit.num += (uint)(strengthenCfg.material_total3 * qualityCfg.strengthen_material3);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)strengthenCfg.material_id3, num = (uint)(strengthenCfg.material_total3 * qualityCfg.strengthen_material3) });
            }
        }
        if (strengthenCfg.material_id4 != 0)
        {
            if (IsContainProp(list, (uint)strengthenCfg.material_id4, out propUnit))
            {
                propUnit.num += (uint)(strengthenCfg.material_total4 * qualityCfg.strengthen_material4);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)strengthenCfg.material_id4, num = (uint)(strengthenCfg.material_total4 * qualityCfg.strengthen_material4) });
            }
        }

        // Both box ids come from the soul type row. The box entries below are added without
        // checking the id or amount, so they can hold 0 values that callers remove.
        uint boxID = (uint)CfgMgr.Instance.GetZCSoulTypeCfg((int)unit.loyaltySoulTypeID).box_id;
        uint boxID2 = (uint)CfgMgr.Instance.GetZCSoulTypeCfg((int)unit.loyaltySoulTypeID).box_id_random;
        // Star material 1 is counted as box_id, and star material 2 (next block) as box_id_random,
        // both in boxList rather than list.
        if (IsContainProp(boxList, boxID, out propUnit))
        {
            propUnit.num += (uint)(starCfg.material_total1 * qualityCfg.star_material1);
        }
        else
        {
            boxList.Add(new PropUnit() { id = boxID, num = (uint)(starCfg.material_total1 * qualityCfg.star_material1) });
        }
        if (IsContainProp(boxList, boxID2, out propUnit))
        {
            propUnit.num += (uint)(starCfg.material_total2 * qualityCfg.star_material2);
        }
        else
        {
            boxList.Add(new PropUnit() { id = boxID2, num = (uint)(starCfg.material_total2 * qualityCfg.star_material2) });
        }
        //消耗的魂;
        if (starCfg.material_id3 != 0)
        {
            if (IsContainProp(list, (uint)starCfg.material_id3, out propUnit))
            {
                propUnit.num += (uint)(starCfg.material_total3 * qualityCfg.star_material3);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)starCfg.material_id3, num = (uint)(starCfg.material_total3 * qualityCfg.star_material3) });
            }
        }
        if (starCfg.material_id4 != 0)
        {
            if (IsContainProp(list, (uint)starCfg.material_id4, out propUnit))
            {
                propUnit.num += (uint)(starCfg.material_total4 * qualityCfg.star_material4);
            }
            else
            {
                list.Add(new PropUnit() { id = (uint)starCfg.material_id4, num = (uint)(starCfg.material_total4 * qualityCfg.star_material4) });
            }
        }
    }
    #endregion;

    #region 操作检查方法封装
    /// <summary>
    /// 是否允许给英雄赠送忠诚之礼物;
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public bool IsAllowRewardLoyaltySoul(uint heroID, bool isOneKey, bool isTip = false)
    {
        // Checks run in this order: hero in peak trial, loyalty already at max, then gift supply.
        // The first failure returns false, with its float text only when isTip is set.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)heroID))
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400234));
            }
            return false;
        }

        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        //满忠诚值;
        if (hero.loyaltyLevel == loyaltyLevelMax)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400298));
            }
            return false;
        }

        bool canAdd = true;
        //是否有足够的背包材料;
        List<PropUnit> packageMat;
        // The one-key path uses gifts filtered to the hero's country and holding a positive count.
        // The manual path uses propData's unfiltered loyalty reward list.
        if (isOneKey)
        {
            packageMat = GetLoyaltyRewardPropList((int)hero.Country);
        }
        else
        {
            packageMat = ALDAREX.GameDataMgr.propData.GetLoyaltyRewardList();
        }

        // An empty gift list is the only case that sets canAdd to false, so a non-empty list
        // passes.
        if (packageMat.Count <= 0)
        {
            canAdd = false;
        }
        if(!canAdd)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400299));
            }
        }
        return canAdd;
    }
    /// <summary>
    /// 是否可以一键穿戴忠诚之魂
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public bool IsAllowOneKeyWearLoyaltySoul(uint heroID, bool isTip = false)
    {
        // The one-key assignment is worked out in full only to see whether it would send any
        // request. An empty result means nothing would change.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)heroID))
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400234));
            }
            return false;
        }

        List<Request16903.loyaltySoulWear> onKeyWearLoyaltySoulList = GetOnKeyWearLoyaltySoulList(heroID);
        if (onKeyWearLoyaltySoulList.Count == 0)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400303));
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// 是否可以忠诚之魂强化;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public bool IsAllowStrengthLoyaltySoul(string loyaltySoulID, bool isTip = false)
    {
        // The peak-trial check uses the currently selected hero (CurSeleteHeroId), not the hero
        // wearing this soul. The star-up check does the same.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400234));
            }
            return false;
        }

        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(loyaltySoulID);
        //等级已经满级;
        if (loyaltySoulUnit.strengthenLevel == loyaltyStrengthMax)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400294));
            }
            return false;
        }

        // Cost of the next strengthen level, scaled by this soul's quality multipliers.
        List<PropUnit> consumProp = GetStrengthConsumList((int)loyaltySoulUnit.strengthenLevel + 1, loyaltySoulUnit.quatily);
        bool canStrength = true;
        for (int i = 0; i < consumProp.Count; i++)
        {
            // The first material the inventory cannot cover stops the loop. Materials after it are
            // not checked.
            if(consumProp[i].num > ALDAREX.GameDataMgr.propData.GetPropUnitCount(consumProp[i].id))
            {
                //所需材料不足;
                canStrength = false;
                break;
            }
        }
        if(!canStrength)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400296));
            }
        }
        return canStrength;
    }
    /// <summary>
    /// 是否可以忠诚之魂升星;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public bool IsAllowStarLevelLoyalrtSoul(string loyaltySoulID, bool isTip = false)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400234));
            }
            return false;
        }

        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(loyaltySoulID);
        //等级已经满级;
        if (loyaltySoulUnit.starLevel == loyaltyStarMax)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400295));
            }
            return false;
        }

        // GetStarConsumList returns an empty list only when starLevel + 1 goes past
        // loyaltyStarMax. Otherwise its first two entries are the soul counts, so indexes 0 and 1
        // below exist.
        List<PropUnit> consumProp = GetStarConsumList((int)loyaltySoulUnit.starLevel + 1, loyaltySoulUnit.quatily);
        if(consumProp.Count == 0)
        {
            return false;
        }

        bool canStarLevel = true;
        // Entry 0 is the number of same-type souls needed, compared with the UI's same-type picks.
        // Entry 1 is the number of other souls needed, compared with curSelectLoyaltyList. Neither
        // is checked against item inventory.
        if (curSelectSameLoyaltyList.Count < consumProp[0].num)
        {
            canStarLevel = false;
        }
        if (canStarLevel && curSelectLoyaltyList.Count < consumProp[1].num)
        {
            canStarLevel = false;
        }

        if(canStarLevel)
        {
            // Starts at 2 so the two soul-count entries are skipped. Only the optional materials 3
            // and 4 are checked against inventory.
            for (int i = 2; i < consumProp.Count; i++)
            {
                if (consumProp[i].num > ALDAREX.GameDataMgr.propData.GetPropUnitCount(consumProp[i].id))
                {
                    //所需材料不足;
                    canStarLevel = false;
                    break;
                }
            }
        }

        if (!canStarLevel)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400297));
            }
        }
        return canStarLevel;
    }

    /// <summary>
    /// 武将是否已经穿戴忠诚之魂
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public bool isWearLoyaltySoul(uint heroID)
    {

        // True when any slot id in wearLoyaltySoul is non-empty. Null and "" both count as an
        // empty slot.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < hero.wearLoyaltySoul.Length; i++)
        {
            if (!string.IsNullOrEmpty(hero.wearLoyaltySoul[i]))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 忠诚之魂背包操作方法;

    /// <summary>
    /// 向忠诚之魂表添加数据;
    /// </summary>
    public LoyaltySoulUnit AddLoyaltySoulToList(Response16901.LoyaltySoul loyaltySoul)
    {
        // Server entries are merged by soul id. A new id is built and appended at the end of the
        // backpack, while a known id is re-parsed in place and keeps its position.
        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(loyaltySoul.loyaltySoulID);
        if(loyaltySoulUnit == null)
        {
            loyaltySoulUnit = new LoyaltySoulUnit(loyaltySoul.loyaltySoulID, loyaltySoul.loyaltySoulTypeID);
            loyaltySoulUnit.AnalysisLoyaltySoul(loyaltySoul);
            loyaltySoulUnitList.Add(loyaltySoulUnit);
            return loyaltySoulUnit;
        }
        else
        {
            loyaltySoulUnit.AnalysisLoyaltySoul(loyaltySoul);
            return loyaltySoulUnit;
        }
    }
    /// <summary>
    /// Overload for Push16902 entries with the same merge-by-id behavior, so pushed and requested
    /// data share one backpack list.
    /// </summary>
    public LoyaltySoulUnit AddLoyaltySoulToList(Push16902.LoyaltySoul loyaltySoul)
    {
        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(loyaltySoul.loyaltySoulID);
        if (loyaltySoulUnit == null)
        {
            loyaltySoulUnit = new LoyaltySoulUnit(loyaltySoul.loyaltySoulID, loyaltySoul.loyaltySoulTypeID);
            loyaltySoulUnit.AnalysisLoyaltySoul(loyaltySoul);
            loyaltySoulUnitList.Add(loyaltySoulUnit);
            return loyaltySoulUnit;
        }
        else
        {
            loyaltySoulUnit.AnalysisLoyaltySoul(loyaltySoul);
            return loyaltySoulUnit;
        }
    }

    /// <summary>
    /// 在忠诚之魂列表删除数据
    /// </summary>
    public void RemoveLoyaltySoulInList(string LoyaltySoulID)
    {
        // An unknown id does nothing. The lookup returns null, and nothing is removed.
        LoyaltySoulUnit loyaltySoulUnit = GetLoyaltySoulUnit(LoyaltySoulID);
        if(loyaltySoulUnit != null)
        {
            loyaltySoulUnitList.Remove(loyaltySoulUnit);
        }
    }
    /// <summary>
    /// 背包排序;
    /// </summary>
    public void LoyaltySoulSort()
    {
        if (loyaltySoulUnitList == null)
            return;

        // Sorts in place. The UI's soul indexes (see GetCurrentLoyaltySoulIndex) change after this
        // call.
        loyaltySoulUnitList.Sort(LoyaltySoulBackPackSort);
    }
    /// <summary>
    /// Puts equipped souls (equipHeroID not 0) ahead of unequipped ones. Inside each group, order
    /// comes from SoulBackPackSort.
    /// </summary>
    private int LoyaltySoulBackPackSort(LoyaltySoulUnit a, LoyaltySoulUnit b)
    {
        if (a.equipHeroID != 0)
        {
            if (b.equipHeroID == 0)
            {
                return -1;
            }
            else
            {
                return SoulBackPackSort(a, b);
            }
        }
        else
        {
            if (b.equipHeroID != 0)
            {
                return 1;
            }
            else
            {
                return SoulBackPackSort(a, b);
            }
        }
    }
    private int SoulBackPackSort(LoyaltySoulUnit a, LoyaltySoulUnit b)
    {
        // Tie-break chain: quality, grow quality, strengthen level and star level are negated, so
        // they run in the reverse of JSUtil.CompareTo's order. soulType keeps its order, and the
        // id string decides last, again negated. The id step gives distinct souls a fixed relative
        // order.
        int sort = -JSUtil.CompareTo((int)a.quatily, (int)b.quatily);
        if (sort == 0)
        {
            sort = -JSUtil.CompareTo((int)a.growQuatily, (int)b.growQuatily);
            if (sort == 0)
            {
                sort = -JSUtil.CompareTo((int)a.strengthenLevel, (int)b.strengthenLevel);
                if (sort == 0)
                {
                    sort = -JSUtil.CompareTo((int)a.starLevel, (int)b.starLevel);
                    if (sort == 0)
                    {
                        sort = JSUtil.CompareTo((int)a.soulType, (int)b.soulType);
                        if (sort == 0)
                        {
                            return -JSUtil.CompareTo(a.loyaltySoulID, b.loyaltySoulID);
                        }
                    }
                }
            }
        }
        return sort;
    }

    /// <summary>
    /// 武将穿戴忠诚之魂玩法中，背包排序;
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="isShowPutLoyaltySoul">是否显示穿戴中的忠诚之魂;</param>
    public void LoyaltySoulSelectSort(uint heroID, bool isShowPutLoyaltySoul = true)
    {
        // Rebuilds loyaltySoulSelectList for the hero's slot curSelectPositionType. Souls whose
        // type the hero already wears in another slot are left out entirely. The rest are split
        // into free souls and souls equipped elsewhere. Each group is padded to an even length,
        // free souls first, with the equipped group included only when isShowPutLoyaltySoul is
        // set.
        if (loyaltySoulUnitList == null)
            return;

        loyaltySoulSelectList.Clear();
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);

        //可以穿戴的魂;
        List<LoyaltySoulUnit> showLSUnitList = new List<LoyaltySoulUnit>();
        //已被其他武将穿戴的魂
        List<LoyaltySoulUnit> notShowLSUnitList = new List<LoyaltySoulUnit>();

        //检查背包中所有不能显示的魂;
        List<uint> wearHeroLoyaltyTypeIDList = new List<uint>();
        // The call returns a fresh list, so the empty list created on the line above is simply
        // replaced.
        wearHeroLoyaltyTypeIDList = GetHeroWearLoyaltyTypeList(heroID);
        //如果选择栏有魂，把该魂的类型从不能显示列表中移除;
        if (hero.wearLoyaltySoulList[curSelectPositionType - 1] != null)
        {
            wearHeroLoyaltyTypeIDList.Remove((uint)hero.wearLoyaltySoulList[curSelectPositionType - 1].soulType);
        }

        //筛选背包中能显示和不能显示的魂;
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            //穿戴在武将身上，且魂类型不在当前武将身上的魂;
            if (loyaltySoulUnitList[i].equipHeroID != 0 && !wearHeroLoyaltyTypeIDList.Contains((uint)loyaltySoulUnitList[i].soulType))
            {
                notShowLSUnitList.Add(loyaltySoulUnitList[i]);
            }
            //没在武将身上，魂类型也不在当前武将身上的;
            else if (loyaltySoulUnitList[i].equipHeroID == 0 && !wearHeroLoyaltyTypeIDList.Contains((uint)loyaltySoulUnitList[i].soulType))
            {
                showLSUnitList.Add(loyaltySoulUnitList[i]);
            }
        }

        //可穿戴的魂列表需要保持每行排列为2的倍数;
        if (showLSUnitList.Count % 2 != 0)
        {
            showLSUnitList.Add(null);
        }
        if (notShowLSUnitList.Count % 2 != 0)
        {
            notShowLSUnitList.Add(null);
        }

        if (isShowPutLoyaltySoul)
        {
            loyaltySoulSelectList.AddRange(showLSUnitList);
            loyaltySoulSelectList.AddRange(notShowLSUnitList);
        }
        else
        {
            loyaltySoulSelectList.AddRange(showLSUnitList);
        }

        // notWearEndIndex is the padded count of free souls and marks where the equipped group
        // starts. With 3 free souls it is 4, set even when the equipped group was left out.
        notWearEndIndex = showLSUnitList.Count;
    }
    #endregion;

    #region 忠诚之魂具体逻辑方法

    /// <summary>
    /// 通过忠诚之魂ID获得当前忠诚之魂的结构体;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public LoyaltySoulUnit GetLoyaltySoulUnit(string loyaltySoulID)
    {
        // Exact string match, returning the first hit. It returns null when the id is not in the
        // backpack, and many callers dereference the result without checking.
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            if(loyaltySoulUnitList[i].loyaltySoulID == loyaltySoulID)
            {
                return loyaltySoulUnitList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 这是武将穿戴忠诚之魂玩法的自动穿戴算法
    /// 如果武将的有的孔没有装备，装备优先使用最优品质的魂，
    /// 如果武将的孔装备不为最优品质，则替换，
    /// 如果武将的孔装备为最优品质，则不替换
    /// 如果其他武将拥有当前武将选择的最优品质的魂，则跳过当前魂直接使用下一个品质的魂
    /// </summary>
    /// <returns></returns>
    public List<Request16903.loyaltySoulWear> GetOnKeyWearLoyaltySoulList(uint heroID)
    {
        // One-key wear planner. It takes the best free-or-own soul of each of the four types,
        // ranks them, and keeps as many as the hero has open slots. That ranked set is the
        // recommendation. It then walks the open slots, filling empty ones, keeping recommended
        // souls, and replacing or clearing others. Example: 2 open slots, ranked [A, B, C] trimmed
        // to [A, B]; the hero wears A in slot 1 and X in slot 2; A is dropped from the pending
        // list, so slot 2 gets B.
        LoyaltySoulUnit tempLoyaltitySoul = null;

        //用武将4个孔选择的魂的ID;
        List<string> bestLoyaltyUnitIDList = new List<string>();
        //系统为4个孔选择的魂的ID;
        List<string> loyaltyUnitIDList = new List<string>();
        //需要进行装备的数据
        List<Request16903.loyaltySoulWear> requestList = new List<Request16903.loyaltySoulWear>();
        //运算霍武将可以装备位置的数量
        int lengt = GetOpenPosition(heroID);
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);

        // One candidate per type. GetBestLoyaltySoul returns null for a type with no usable soul.
        bestLoyaltyUnitIDList.Add(GetBestLoyaltySoul(heroID, LOYALTYSOUL_TYPE.LT_ONE));
        bestLoyaltyUnitIDList.Add(GetBestLoyaltySoul(heroID, LOYALTYSOUL_TYPE.LT_TWO));
        bestLoyaltyUnitIDList.Add(GetBestLoyaltySoul(heroID, LOYALTYSOUL_TYPE.LT_THREE));
        bestLoyaltyUnitIDList.Add(GetBestLoyaltySoul(heroID, LOYALTYSOUL_TYPE.LT_FOUR));

        //将列表中所有空的移除;
        for (int i = bestLoyaltyUnitIDList.Count - 1; i >= 0; i--)
        {
            // Remove(value) deletes the first equal element. Null entries are all equal, so this
            // still removes one null each time a null is found.
            if (string.IsNullOrEmpty(bestLoyaltyUnitIDList[i]))
            {
                bestLoyaltyUnitIDList.Remove(bestLoyaltyUnitIDList[i]);
            }
        }

        //按从高到低进行排序;
        SortLoyaltySoulByID(bestLoyaltyUnitIDList);

        //只取武将可穿戴的个数;
        for (int i = bestLoyaltyUnitIDList.Count - 1; i >= 0; i--)
        {
            // Drops ranks past the hero's open slot count. With 2 open slots, ranks 0 and 1
            // remain.
            if (i >= lengt)
            {
                bestLoyaltyUnitIDList.Remove(bestLoyaltyUnitIDList[i]);
            }
        }
        //复制出系统选择的魂的列表;
        for (int i = 0; i < bestLoyaltyUnitIDList.Count; i++)
        {
            // Snapshot of the recommendation before worn souls are removed. The slot walk below
            // checks it to decide whether a worn soul stays.
            loyaltyUnitIDList.Add(bestLoyaltyUnitIDList[i]);
        }

        //剔除武将已经装备了的魂;
        for (int i = bestLoyaltyUnitIDList.Count - 1; i >= 0; i--)
        {
            // A soul the hero already wears in a slot of the same type is left out of the pending
            // list, so it is not requested again.
            tempLoyaltitySoul = GetWearThisTypeLoyaltySoul(heroID, GetLoyaltySoulUnit(bestLoyaltyUnitIDList[i]).soulType);
            if (tempLoyaltitySoul != null && tempLoyaltitySoul.loyaltySoulID == bestLoyaltyUnitIDList[i])
            {
                bestLoyaltyUnitIDList.RemoveAt(i);
            }
        }

        for (int i = 0; i < lengt; i++)
        {
            //如果该孔位没有装备数据，直接装备;
            if (string.IsNullOrEmpty(hero.wearLoyaltySoul[i]))
            {
                //如果有需要穿戴的魂;
                if (bestLoyaltyUnitIDList.Count > 0)
                {
                    requestList.Add(new Request16903.loyaltySoulWear()
                    {
                        loyaltySoulID = bestLoyaltyUnitIDList[0],
                        positionType = (uint)(i + 1),
                    });
                    //从需要穿戴列表中移除当前的选择;
                    bestLoyaltyUnitIDList.RemoveAt(0);
                }
            }
            else
            {
                //如果当前孔装备的是系统选择的魂，则不改变;
                //如果当前孔的装备不是系统选择的魂，且系统没有更好的魂的选择，则置空;
                //如果当前孔的装备不是，系统选择的魂，且系统有更好的魂的选择，则改变;
                bool isSystemSelect = false;
                // A worn soul found in the recommendation snapshot is left where it is, and no
                // request is added for that slot.
                for (int j = 0; j < loyaltyUnitIDList.Count; j++)
                {
                    if (loyaltyUnitIDList[j] == hero.wearLoyaltySoul[i])
                    {
                        isSystemSelect = true;
                        break;
                    }
                }

                //如果当前装备于武将的魂不是系统给出魂中的魂（系统推荐魂不等于武将孔魂）;
                if (!isSystemSelect)
                {
                    //有更高系统推荐更高魂;
                    if (bestLoyaltyUnitIDList.Count > 0)
                    {
                        requestList.Add(new Request16903.loyaltySoulWear()
                        {
                            loyaltySoulID = bestLoyaltyUnitIDList[0],
                            positionType = (uint)(i + 1),
                        });
                        //从需要穿戴列表中移除当前的选择;
                        bestLoyaltyUnitIDList.RemoveAt(0);
                    }
                    else
                    {
                        //没有系统推荐魂，要把现在穿戴的孔位置为空;
                        requestList.Add(new Request16903.loyaltySoulWear()
                        {
                            loyaltySoulID = "0",
                            positionType = (uint)(i + 1),
                        });
                    }
                }
            }
        }

        return requestList;
    }
    /// <summary>
    /// 获取系统选择魂的算法;
    /// </summary>
    /// <returns></returns>
    private string GetBestLoyaltySoul(uint heroID, LOYALTYSOUL_TYPE type)
    {
        // Candidates have the given type and are either unequipped or equipped on this hero. They
        // are ranked with the backpack comparator, and the top id is returned; the result is null
        // when there are none.
        List<LoyaltySoulUnit> reList = new List<LoyaltySoulUnit>();
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            if (loyaltySoulUnitList[i].soulType == type)
            {
                //是没在任何武将身上的魂;
                if (loyaltySoulUnitList[i].equipHeroID == 0 ||
                    //或者是在当前武将身上的魂;
                    (loyaltySoulUnitList[i].equipHeroID == heroID))
                {
                    reList.Add(loyaltySoulUnitList[i]);
                }
            }
        }

        if (reList.Count == 0)
        {
            return null;
        }
        reList.Sort(SoulBackPackSort);

        return reList[0].loyaltySoulID;
    }

    /// <summary>
    /// 对魂ID列表进行排序，内部是按魂基础对象进行排序;
    /// </summary>
    /// <param name="loyaltySoulArr"></param>
    private void SortLoyaltySoulByID(List<string> loyaltySoulArr)
    {
        // Same ranking as SoulBackPackSort without the soulType step. The ids are mapped to units,
        // sorted, and written back into the caller's list, so the list is reordered without
        // changing its length.
        List<LoyaltySoulUnit> reArr = new List<LoyaltySoulUnit>();
        for (int i = 0; i < loyaltySoulArr.Count; i++)
        {
            reArr.Add(GetLoyaltySoulUnit(loyaltySoulArr[i]));
        }
        // Each tie step returns its own result as soon as it is non-zero. On a full tie the id
        // comparison decides.
        reArr.Sort(delegate (LoyaltySoulUnit a, LoyaltySoulUnit b)
        {
            int sort = -JSUtil.CompareTo((int)a.quatily, (int)b.quatily);
            if (sort == 0)
            {
                sort = -JSUtil.CompareTo((int)a.growQuatily, (int)b.growQuatily);
                if (sort == 0)
                {
                    sort = -JSUtil.CompareTo((int)a.strengthenLevel, (int)b.strengthenLevel);
                    if (sort == 0)
                    {
                        sort = -JSUtil.CompareTo((int)a.starLevel, (int)b.starLevel);
                        if (sort == 0)
                        {
                            return -JSUtil.CompareTo(a.loyaltySoulID, b.loyaltySoulID);
                        }
                        return sort;
                    }
                    return sort;
                }
                return sort;
            }
            return sort;
        });
        for (int i = 0; i < loyaltySoulArr.Count; i++)
        {
            loyaltySoulArr[i] = reArr[i].loyaltySoulID;
        }
    }

    /// <summary>
    /// 获取武将是否拥有该魂类型的魂;
    /// </summary>
    /// <param name="heroID"></param>
    /// <param name="soulType"></param>
    /// <returns></returns>
    private LoyaltySoulUnit GetWearThisTypeLoyaltySoul(uint heroID, LOYALTYSOUL_TYPE soulType)
    {
        // Scans the hero's slot objects and returns the first non-null soul of the given type. It
        // returns null when none match.
        LoyaltySoulUnit reLoyaltySoul = null;
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < hero.wearLoyaltySoulList.Length; i++)
        {
            if (hero.wearLoyaltySoulList[i] != null
                && hero.wearLoyaltySoulList[i].soulType == soulType)
            {
                reLoyaltySoul = hero.wearLoyaltySoulList[i];
                break;
            }
        }
        return reLoyaltySoul; ;
    }

    /// <summary>
    /// 根据武将当前忠诚等级，获取武将能穿戴忠诚之魂的个数;
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public int GetOpenPosition(uint heroID)
    {
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        JSCZCLoyalLevelCfg cfg = CfgMgr.Instance.GetZCLoyalLevelCfg((int)hero.loyaltyLevel);
        // Open slot count comes from the soul_num column of the hero's current loyalty level row.
        return cfg.soul_num;
    }

    /// <summary>
    /// 获取当前忠诚之魂在背包内的索引;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public int GetCurrentLoyaltySoulIndex(string loyaltySoulID, uint heroID = 0, bool isHeroWearList = false)
    {
        //是否是穿戴忠诚之魂的列表;英雄的列表;
        if (isHeroWearList)
        {
            // The worn list is compacted (null slots skipped), so with slot 1 empty a soul in slot
            // 2 reports index 0.
            List<LoyaltySoulUnit> list = GetHeroWearLoyaltySoulList(heroID);

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].loyaltySoulID == loyaltySoulID)
                {
                    return i;
                }
            }
        }
        else
        {
            for (int i = 0; i < loyaltySoulUnitList.Count; i++)
            {
                if (loyaltySoulUnitList[i].loyaltySoulID == loyaltySoulID)
                {
                    return i;
                }
            }
        }
        // Also reached when nothing matches, so a missing id gives the same 0 as the first entry.
        return 0;
    }

    /// <summary>
    /// 列表中返回武将当前忠诚之魂
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<LoyaltySoulUnit> GetHeroWearLoyaltySoulList(uint heroID)
    {
        // Keeps slot order but skips empty slots. The result can be shorter than
        // wearLoyaltySoulList.
        List<LoyaltySoulUnit> reArr = new List<LoyaltySoulUnit>();
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < hero.wearLoyaltySoulList.Length; i++)
        {
            if (hero.wearLoyaltySoulList[i] != null)
            {
                reArr.Add(hero.wearLoyaltySoulList[i]);
            }
        }

        return reArr;
    }

    /// <summary>
    /// 获取武将身上已装备的魂的类型列表;
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    private List<uint> GetHeroWearLoyaltyTypeList(uint heroID)
    {
        // Types are collected as uint so they compare with soulType casts in
        // LoyaltySoulSelectSort. A type worn twice appears twice.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        List<uint> reList = new List<uint>();
        for (int i = 0; i < hero.wearLoyaltySoulList.Length; i++)
        {
            if (hero.wearLoyaltySoulList[i] != null)
            {
                reList.Add((uint)hero.wearLoyaltySoulList[i].soulType);
            }
        }

        return reList;
    }

    /// <summary>
    /// 获取相同的类型的魂的详细信息;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public List<LoyaltySoulUnit> GetSameTypeLoyaltySoulList(string loyaltySoulID)
    {
        // Same-type fodder must share the target's loyaltySoulTypeID, be free and unupgraded
        // (strengthen and star level both 0), not be the target itself, and not already be picked
        // as other-soul fodder.
        List<LoyaltySoulUnit> reList = new List<LoyaltySoulUnit>();
        uint tagLs = GetLoyaltySoulUnit(loyaltySoulID).loyaltySoulTypeID;
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            //相同的类型id;
            //不是cur的ls;
            //没有任何武将装备的ls;
            //没有被选为任意消耗的;
            //没有强化的;
            //没有星级的;
            if (loyaltySoulUnitList[i].loyaltySoulTypeID == tagLs &&
                loyaltySoulUnitList[i].loyaltySoulID != loyaltySoulID &&
                loyaltySoulUnitList[i].equipHeroID == 0 &&
                !curSelectLoyaltyList.Contains(loyaltySoulUnitList[i].loyaltySoulID) &&
                loyaltySoulUnitList[i].strengthenLevel == 0 &&
                loyaltySoulUnitList[i].starLevel == 0
                )
            {
                reList.Add(loyaltySoulUnitList[i]);
            }
        }
        // Reversed so the end of the backpack comes first. GetAllSelectSameLoyaltySoul takes from
        // the front of this order.
        reList.Reverse();
        return reList;
    }

    /// <summary>
    /// 获取任意的类型的魂的详细信息;
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public List<LoyaltySoulUnit> GetAnyLoyaltySoulList(string loyaltySoulID)
    {
        // Other-soul fodder must have a different type id than the target, be free and unupgraded,
        // and not be in the same-type picks.
        List<LoyaltySoulUnit> reList = new List<LoyaltySoulUnit>();
        LoyaltySoulUnit tagLs = GetLoyaltySoulUnit(loyaltySoulID);
        for (int i = 0; i < loyaltySoulUnitList.Count; i++)
        {
            //没有任何武将装备的ls;
            //不是cur的ls;
            //类型要和curLS的类型不一样;
            //没有被选为同类消耗的;
            if (loyaltySoulUnitList[i].equipHeroID == 0 &&
                loyaltySoulUnitList[i].loyaltySoulID != loyaltySoulID &&
                loyaltySoulUnitList[i].loyaltySoulTypeID != tagLs.loyaltySoulTypeID &&
                !curSelectSameLoyaltyList.Contains(loyaltySoulUnitList[i].loyaltySoulID) &&
                loyaltySoulUnitList[i].strengthenLevel == 0 &&
                loyaltySoulUnitList[i].starLevel == 0
                )
            {
                reList.Add(loyaltySoulUnitList[i]);
            }
        }
        reList.Reverse();
        return reList;
    }
    /// <summary>
    /// 获取为当前魂选择的所有对应的的魂列表
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public List<string> GetAllSelectLoyaltySoul(string loyaltySoulID)
    {
        List<string> reList = new List<string>();

        List<LoyaltySoulUnit> LoyaltySoulUnitArr = GetAnyLoyaltySoulList(loyaltySoulID);
        LoyaltySoulUnit tagLs = GetLoyaltySoulUnit(loyaltySoulID);
        // Next star level, capped at loyaltyStarMax: star 34 gives 35, and star 35 stays 35. The
        // returned count is material_num2 of that row without quality scaling.
        int nowLv = (int)tagLs.starLevel + 1 >= loyaltyStarMax ? loyaltyStarMax : (int)tagLs.starLevel + 1;
        int needNum = GetNeedAnyLoyaltySoulNum(nowLv);

        for (int i = 0; i < LoyaltySoulUnitArr.Count; i++)
        {
            // Takes the first needNum candidates. With needNum 3 and 5 candidates, indexes 0 to 2
            // are taken. With needNum 0, the test i > -1 is true at once, so the result is empty.
            if (i > needNum - 1)
            {
                break;
            }
            reList.Add(LoyaltySoulUnitArr[i].loyaltySoulID);
        }

        return reList;
    }

    /// <summary>
    /// 获取为当前魂选择的所有相同类型的魂列表
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <returns></returns>
    public List<string> GetAllSelectSameLoyaltySoul(string loyaltySoulID)
    {
        List<string> reList = new List<string>();

        List<LoyaltySoulUnit> LoyaltySoulUnitArr = GetSameTypeLoyaltySoulList(loyaltySoulID);
        LoyaltySoulUnit tagLs = GetLoyaltySoulUnit(loyaltySoulID);
        // Same cap as above, with the count taken from material_num1 (same-type souls).
        int nowLv = (int)tagLs.starLevel + 1 >= loyaltyStarMax ? loyaltyStarMax : (int)tagLs.starLevel + 1;
        int needNum = GetNeedSameLoyaltySoulNum(nowLv);

        for (int i = 0; i < LoyaltySoulUnitArr.Count; i++)
        {
            if (i > needNum - 1)
            {
                break;
            }
            reList.Add(LoyaltySoulUnitArr[i].loyaltySoulID);
        }

        return reList;
    }
    /// <summary>
    /// 忠诚之魂信息中的类型文字表现;
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetLoyaltyTypeName(int type)
    {
        //0的时候说明是正在分解的魂，不管是那个类型;
        if (type == 0)
        {
            return null;
        }
        JSCAllConfigCfg allConfigCfg = CfgMgr.Instance.GetAllConfigCfg(1639);
        string typeName = allConfigCfg.string_value;
        // Config 1639's string is split into ';' entries and each entry into ',' fields. Type is
        // 1-based, so type 2 returns the second field of the second entry.
        string[] typeNameList = typeName.Split(';');
        string valueStr = string.Empty;
        valueStr = typeNameList[type - 1].Split(',')[1];
        return valueStr;
    }
    #endregion

    #region 忠诚之魂配置方法
    /// <summary>
    /// 根据魂的忠诚值偏向类型获取忠诚值的偏向值
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetAttitueNameByType(int type)
    {
        // Maps types 1 to 13 to UI strings. Any other value returns string.Empty.
        string valueStr = string.Empty;
        switch (type)
        {
            case 1:
                valueStr = JSUtil.FormatUIString(602);
                break;
            case 2:
                valueStr = JSUtil.FormatUIString(830);
                break;
            case 3:
                valueStr = JSUtil.FormatUIString(832);
                break;
            case 4:
                valueStr = JSUtil.FormatUIString(833);
                break;
            case 5:
                valueStr = JSUtil.FormatUIString(609);
                break;
            case 6:
                valueStr = JSUtil.FormatUIString(604);
                break;
            case 7:
                valueStr = JSUtil.FormatUIString(607);
                break;
            case 8:
                valueStr = JSUtil.FormatUIString(608);
                break;
            case 9:
                valueStr = JSUtil.FormatUIString(605);
                break;
            case 10:
                valueStr = JSUtil.FormatUIString(606);
                break;
            case 11:
                valueStr = JSUtil.FormatUIString(400284);
                break;
            case 12:
                valueStr = JSUtil.FormatUIString(400286);
                break;
            case 13:
                valueStr = JSUtil.FormatUIString(400285);
                break;
        }
        return valueStr;
    }
    /// <summary>
    /// 把当前收集的忠诚魂的类型列表，转换成显示在UI上的文字描述;
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public string GetAttitudeNameByList(string list)
    {
        // Input is ';'-separated integers. Each one is mapped with GetAttitueNameByType and the
        // names are joined with ';', so "1;5" gives the names for 1 and 5. int.Parse throws on any
        // non-numeric piece, including an empty string.
        string[] temp = list.Split(';');
        string reStr = string.Empty;
        for (int i = 0; i < temp.Length; i++)
        {
            int type = int.Parse(temp[i]);
            reStr += GetAttitueNameByType(type);
            if (i != temp.Length - 1)
            {
                reStr += ";";
            }
        }
        return reStr;
    }
    /// <summary>
    /// 忠诚强化所需字段列表;
    /// </summary>
    /// <param name="strengthLv"></param>
    /// <returns></returns>
    public List<PropUnit> GetStrengthConsumList(int strengthLv, PROP_QUATILY quality)
    {
        // A level past loyaltyStrengthMax gives an empty list. Otherwise each non-zero material
        // slot of that level's row yields material_num times the quality multiplier, converted to
        // uint.
        List<PropUnit> reList = new List<PropUnit>();
        if (strengthLv > loyaltyStrengthMax)
        {
            return reList;
        }
        JSCZCSoulStrengthenCfg strengthenCfg = CfgMgr.Instance.GetZCSoulStrengthenCfg(strengthLv);
        JSCZCSoulQualityCfg qualityCfg = CfgMgr.Instance.GetZCSoulQualityCfg((int)quality - 2);
        //所需道具;
        if (strengthenCfg.material_id1 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)strengthenCfg.material_id1, num = (uint)(strengthenCfg.material_num1 * qualityCfg.strengthen_material1) });
        }
        if (strengthenCfg.material_id2 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)strengthenCfg.material_id2, num = (uint)(strengthenCfg.material_num2 * qualityCfg.strengthen_material2) });
        }
        if (strengthenCfg.material_id3 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)strengthenCfg.material_id3, num = (uint)(strengthenCfg.material_num3 * qualityCfg.strengthen_material3) });
        }
        if (strengthenCfg.material_id4 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)strengthenCfg.material_id4, num = (uint)(strengthenCfg.material_num4 * qualityCfg.strengthen_material4) });
        }

        return reList;
    }
    /// <summary>
    /// 忠诚升星所需字段列表;
    /// </summary>
    /// <param name="starLv"></param>
    /// <returns></returns>
    public List<PropUnit> GetStarConsumList(int starLv, PROP_QUATILY quality)
    {
        // Whenever the list is not empty, its first two entries are the same-type and other-soul
        // counts (star materials 1 and 2 scaled by quality). Both carry LOYALTYSOULITEMID, so a
        // lookup by id alone would always find the first one.
        List<PropUnit> reList = new List<PropUnit>();
        if (starLv > loyaltyStarMax)
        {
            return reList;
        }
        JSCZCSoulStarCfg starCfg = CfgMgr.Instance.GetZCSoulStarCfg(starLv);
        JSCZCSoulQualityCfg qualityCfg = CfgMgr.Instance.GetZCSoulQualityCfg((int)quality - 2);

        //所需道具;
        //固定所需道具;
        reList.Add(new PropUnit() { id = LOYALTYSOULITEMID, num = (uint)(starCfg.material_num1 * qualityCfg.star_material1) });
        reList.Add(new PropUnit() { id = LOYALTYSOULITEMID, num = (uint)(starCfg.material_num2 * qualityCfg.star_material2) });
        //可有可无的道具;
        if (starCfg.material_id3 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)starCfg.material_id3, num = (uint)(starCfg.material_num3 * qualityCfg.star_material3) });
        }
        if (starCfg.material_id4 != 0)
        {
            reList.Add(new PropUnit() { id = (uint)starCfg.material_id4, num = (uint)(starCfg.material_num4 * qualityCfg.star_material4) });
        }

        return reList;
    }

    /// <summary>
    /// 忠诚之魂升星需要另一个任意忠诚之魂个数;
    /// </summary>
    /// <param name="starLv"></param>
    /// <returns></returns>
    public int GetNeedAnyLoyaltySoulNum(int starLv)
    {
        JSCZCSoulStarCfg cfg = CfgMgr.Instance.GetZCSoulStarCfg(starLv);
        // Raw material_num2 without the quality multiplier that GetStarConsumList applies to the
        // same column.
        return cfg.material_num2;
    }
    /// <summary>
    /// 忠诚之魂升星需要另一个相同类型的魂;
    /// </summary>
    /// <param name="starLv"></param>
    /// <returns></returns>
    public int GetNeedSameLoyaltySoulNum(int starLv)
    {
        JSCZCSoulStarCfg cfg = CfgMgr.Instance.GetZCSoulStarCfg(starLv);
        // Raw material_num1 for the same-type count, also unscaled.
        return cfg.material_num1;
    }

    /// <summary>
    /// 获取提升忠诚值时候的忠诚礼物的背包物品列表;
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetLoyaltyRewardPropList(int country)
    {
        List<PropUnit> reList = new List<PropUnit>();

        // Keeps items whose gift config has the requested country, or every item when country is
        // 0, as long as their count is above zero.
        List<PropUnit> boxPropList = ALDAREX.GameDataMgr.propData.GetLoyaltyRewardList();

        PropUnit temp;
        for (int i = 0; i < boxPropList.Count; i++)
        {
            temp = boxPropList[i];
            //是0的话代表多阵营;
            if (GetLoyaltyGiftCfg((int)temp.id).country == country
                || country == 0)
            {
                if (temp != null && temp.num > 0)
                {
                    reList.Add(temp);
                }
            }
        }
        // The sort is in place on the new list. OneKeyGift spends gifts in this order.
        reList.Sort(SortLoyaltyGift);
        return reList;
    }
    private int SortLoyaltyGift(PropUnit a, PropUnit b)
    {
        // Country is compared negated, in the reverse of JSUtil.CompareTo's order. Gifts of the
        // same country fall back to item quality in normal order.
        int sort = -JSUtil.CompareTo(GetLoyaltyGiftCfg((int)a.id).country, GetLoyaltyGiftCfg((int)b.id).country);
        if (sort == 0)
        {
            int sort2 = JSUtil.CompareTo((int)a.Quatily, (int)b.Quatily);
            return sort2;
        }
        else
        {
            return sort;
        }
    }
    /// <summary>
    /// Linear search of the cached gift config by item_id. It returns null when no row matches.
    /// </summary>
    public JSCZCLoyalGiftCfg GetLoyaltyGiftCfg(int itemID)
    {
        JSCZCLoyalGiftCfg giftCfg = null;
        for (int i = 0; i < JSCZCLoyalGiftCfgList.Count; i++)
        {
            if (JSCZCLoyalGiftCfgList[i].item_id == itemID)
            {
                giftCfg = JSCZCLoyalGiftCfgList[i];
                break;
            }
        }
        return giftCfg;
    }

    /// <summary>
    /// 根据国家获取礼物的配置表;
    /// </summary>
    /// <param name="country"></param>
    /// <param name="conditionLevel"></param>
    /// <returns></returns>
    public List<JSCZCLoyalGiftCfg> GetLoyaltyGiftCfgByCountry(int country, int conditionLevel)
    {
        // Filters the cached rows by exact country and a level at most conditionLevel. It keeps
        // config order.
        List<JSCZCLoyalGiftCfg> reList = new List<JSCZCLoyalGiftCfg>();
        for (int i = 0; i < JSCZCLoyalGiftCfgList.Count; i++)
        {
            if (JSCZCLoyalGiftCfgList[i].country == country
                && JSCZCLoyalGiftCfgList[i].level <= conditionLevel)
            {
                reList.Add(JSCZCLoyalGiftCfgList[i]);
            }
        }
        return reList;
    }

    /// <summary>
    /// 通过物品列表获取，武将可以获得的所有经验;
    /// </summary>
    /// <param name="itemList"></param>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public int GetGiftListAddEXP(List<PropUnit> itemList, uint heroID)
    {
        // Sums GetGiftEXP for every entry using the hero's country. Entries with id 0 are skipped.
        int addEXP = 0;
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        HERO_COUNTRY country = hero.Country;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i].id != 0)
            {
                addEXP += GetGiftEXP(country, itemList[i].id, itemList[i].num);
            }
        }
        return addEXP;
    }

    /// <summary>
    /// 通过阵营，物品的ID和个数获取物品的经验;
    /// </summary>
    /// <param name="country"></param>
    /// <param name="itemID"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    public int GetGiftEXP(HERO_COUNTRY country, uint itemID, uint num)
    {
        // Per-item EXP depends on the hero's country column, and countries outside the four cases
        // add 0. For wei_add 20 and num 3 the result is 60. The result can be negative.
        int addEXP = 0;
        if (itemID == 0)
        {
            return 0;
        }

        //阵营的经验加成，换成int是因为经验可能是负数;
        JSCZCLoyalGiftCfg cfg = GetLoyaltyGiftCfg((int)itemID);
        switch (country)
        {
            case HERO_COUNTRY.HC_WEIGUO:
                addEXP += cfg.wei_add;
                break;
            case HERO_COUNTRY.HC_SHUGUO:
                addEXP += cfg.shu_add;
                break;
            case HERO_COUNTRY.HC_WUGUO:
                addEXP += cfg.wu_add;
                break;
            case HERO_COUNTRY.HC_QUNYING:
                addEXP += cfg.qun_add;
                break;
        }

        return addEXP * (int)num;
    }

    /// <summary>
    /// 获取武将忠诚等级升级到100级需要的经验值;
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public int GetHeroGiftMaxLevelEXP(uint heroID)
    {
        // EXP still needed to reach loyaltyLevelMax: what is left of the next level's loyal_need,
        // plus loyal_need for every level after it. At level 98 with value 30, need99 100 and
        // need100 150, it returns 70 + 150 = 220.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        // Uses the shared loyaltySoulData instance's cap rather than this object's field. The two
        // match when this object is that instance.
        if (hero.loyaltyLevel >= ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax)
        {
            return 0;
        }
        int needEXP = CfgMgr.Instance.GetZCLoyalLevelCfg((int)hero.loyaltyLevel + 1).loyal_need - (int)hero.loyaltyValue;
        for (int i = (int)hero.loyaltyLevel + 2; i <= ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax; i++)
        {
            needEXP += CfgMgr.Instance.GetZCLoyalLevelCfg(i).loyal_need;
        }
        return needEXP;
    }
    #endregion;

    #region 忠诚之礼界面逻辑

    /// <summary>
    /// 点击物品选择提升忠诚值的物品;
    /// </summary>
    /// <param name="id"></param>
    public void AddSelectLoyaltyGift(uint id, uint num)
    {
        // Zero id or count is ignored. A gift already picked has its count raised, and a new gift
        // is appended.
        if (id == 0 || num == 0)
        {
            return;
        }

        //点击已经存在的是增加数量;
        for (int i = 0; i < curSelectGiftList.Count; i++)
        {
            if (curSelectGiftList[i].id == id)
            {
                curSelectGiftList[i].num += num;
                return;
            }
        }

        //点击新的物品选择;
        curSelectGiftList.Add(new PropUnit() { id = id, num = num });
    }
    /// <summary>
    /// Subtracts num from every matching entry and removes the entry when it reaches exactly 0.
    /// </summary>
    public void RemoveSelectLoyaltyGift(uint id, uint num)
    {
        for (int i = 0; i < curSelectGiftList.Count; i++)
        {
            if (curSelectGiftList[i].id == id)
            {
                curSelectGiftList[i].num -= num;

                if (curSelectGiftList[i].num == 0)
                {
                    curSelectGiftList.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// 一键功能里对列表物品操作;
    /// </summary>
    /// <param name="country"></param>
    public void OneKeyGift(int country, bool isTip = false)
    {
        // Clears the picks, then walks the hero's country gifts in sort order, taking one item at
        // a time until the EXP picked reaches what the hero needs for max level. The last item can
        // overshoot: with 250 needed and 100 EXP per gift, 3 gifts are taken. Later gifts get
        // count 0, which AddSelectLoyaltyGift ignores.
        ClearGiftSelect();
        List<PropUnit> boxPropList = GetLoyaltyRewardPropList(country);
        // The EXP ceiling comes from the currently selected hero, while the country argument
        // decides which gifts count and their EXP.
        int nowMaxExp = GetHeroGiftMaxLevelEXP(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        int nowExp = 0, nowNum = 0;
        for (int i = 0; i < boxPropList.Count; i++)
        {
            nowNum = 0;
            int giftExp = GetGiftEXP((HERO_COUNTRY)country, boxPropList[i].id, 1);
            for (int j = 0; j < (int)boxPropList[i].num; j++)
            {
                if (nowMaxExp <= nowExp)
                {
                    break;
                }
                nowNum++;
                nowExp += giftExp;
            }
            AddSelectLoyaltyGift(boxPropList[i].id, (uint)nowNum);
        }

        // The tip shows only when no gift was picked at all, for example when the hero is already
        // at max level and nowMaxExp is 0.
        if (isTip && curSelectGiftList.Count == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFINE, 0, JSUtil.FormatUIString(400301));
        }
    }

    /// <summary>
    /// 清空忠诚之魂列表;
    /// </summary>
    public void ClearLoyaltySoulSelect()
    {
        // Clears both star-up fodder lists together, which also ends their mutual exclusion in the
        // candidate filters.
        if (curSelectLoyaltyList != null)
        {
            curSelectLoyaltyList.Clear();
        }
        if (curSelectSameLoyaltyList != null)
        {
            curSelectSameLoyaltyList.Clear();
        }
    }
    /// <summary>
    /// 清空忠诚之礼列表;
    /// </summary>
    public void ClearGiftSelect()
    {
        if (curSelectGiftList != null)
        {
            curSelectGiftList.Clear();
        }
    }

    #endregion;

    #region 重置
    /// <summary>
    /// Clears the backpack, all picks, the current soul id and the select-list boundary, and
    /// restores the two flags. The gift config cache, curSelectPositionType, the panel way, the
    /// consume type and curLoyaltyGiftID are left as they are.
    /// </summary>
    public void Reset()
    {
        if (loyaltySoulUnitList != null)
            loyaltySoulUnitList.Clear();
        if (loyaltySoulSelectList != null)
            loyaltySoulSelectList.Clear();
        curLoyaltySoulID = "";
        notWearEndIndex = 0;

        if (curSelectLoyaltyList != null)
            curSelectLoyaltyList.Clear();
        if (curSelectGiftList != null)
            curSelectGiftList.Clear();
        if (curSelectSameLoyaltyList != null)
            curSelectSameLoyaltyList.Clear();
        isTipSecondWindow = true;
        IsRewardLevelUp = false;
    }
    #endregion

}
