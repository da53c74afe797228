/*
 * Holds the player's arms books in a list plus a dictionary keyed by ID, and builds filtered,
 * sorted views of them for the equip, train, advance, reborn and recovery screens. AddArmsBook and
 * RemoveArmsBook keep the two collections in step. Most queries walk the list, while the refund
 * methods read the dictionary and fold item counts into a Dictionary<uint,uint> through
 * isHaveDicPropId before turning them into PropUnit lists. Several checks fetch the hero from the
 * global hero data and compare its armsBookList slots with the collection. nowEquipPos and the
 * sort fields are shared state read by later calls, and Reset clears all of it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArmsCourtData
{
    /// <summary>
    /// The selected equip slot. ReturnPackArmsBook switches its filter on this value, and
    /// isEquipItemId uses it minus one as an index into the hero's armsBookList.
    /// </summary>
    public EquipPosEnum nowEquipPos;
    public ArmsBookUnit nowEquipArmsBookUnit;
    public ArmsBookUnit nowPackArmsBookUnit;

    public ArmsBookUnit nowTrainArmsBookUnit;

    /// <summary>
    /// These are read by SortRuleUpdata, and Reset sets both back to init.
    /// </summary>
    public SortType sortType;
    public SortRule sortRule;
    /// <summary>
    /// The list keeps insertion order and is what the views iterate and sort, while the dictionary
    /// gives lookup by ID. Both must always hold the same unit instances.
    /// </summary>
    public List<ArmsBookUnit> armsBooksList;
    public Dictionary<string, ArmsBookUnit> armsBooksDic;
    public ArmsCourtData()
    {
        armsBooksList = new List<ArmsBookUnit>();
        armsBooksDic = new Dictionary<string, ArmsBookUnit>();
    }
    /// <summary>
    /// A new ID is appended to both collections. A known ID is not replaced: the stored unit takes
    /// the incoming data through Assin, so anything else holding the stored unit still sees the
    /// same object.
    /// </summary>
    public void AddArmsBook(ArmsBookUnit unit)
    {
        if (!(armsBooksDic.ContainsKey(unit.ID)))
        {
            armsBooksList.Add(unit);
            armsBooksDic.Add(unit.ID, unit);
        }else
        {
            armsBooksDic[unit.ID].Assin(unit);
        }
    }

    /// <summary>
    /// Unknown IDs are ignored. The list removal must run before the dictionary removal, because
    /// the dictionary is what finds the instance to take out of the list.
    /// </summary>
    public void RemoveArmsBook(string id)
    {
        if(IsHaveArmsBook(id))
        {
            armsBooksList.Remove(armsBooksDic[id]);
            armsBooksDic.Remove(id);
        }
    }

    public bool IsHaveArmsBook(string id)
    {
        return armsBooksDic.ContainsKey(id);
    }
    /// <summary>
    /// Returns null instead of throwing when the ID is absent.
    /// </summary>
    public ArmsBookUnit ReturnArmsBookUnit(string id)
    {
        if (IsHaveArmsBook(id))
        {
            return armsBooksDic[id];
        }
        return null;
    }

    /// <summary>
    /// In the special01 slot, this shows only unequipped books whose heroId matches the hero. Other
    /// slots show unequipped books with heroId 0, skipping any whose MainID the hero already wears
    /// unless its ItemID is the one in the current slot. For example, if the hero wears MainID 7, a
    /// spare MainID 7 book shows only when its ItemID matches the book in slot nowEquipPos.
    /// </summary>
    public List<ArmsBookUnit> ReturnPackArmsBook(uint heroID)
    {
        List<ArmsBookUnit> result = new List<ArmsBookUnit>();
        for (int i = 0; i < armsBooksList.Count; i++)
        {
            //背包英雄只显示秘籍0
            //特殊格只显示特殊秘籍
            if (nowEquipPos == EquipPosEnum.special01)
            {
                if (armsBooksList[i].heroId == heroID && armsBooksList[i].EquipHeroId == 0)
                {
                    result.Add(armsBooksList[i]);
                }
            }
            else
            {
                if (armsBooksList[i].heroId == 0 && armsBooksList[i].EquipHeroId == 0)
                {
                    if (!isEquipItemArmsBook(heroID,armsBooksList[i].MainID) || isEquipItemId(heroID,armsBooksList[i].ItemID))
                    {
                        result.Add(armsBooksList[i]);
                    }
                }
            }
        }

        return result;
    }

    public bool isEquipItemId(uint heroId,int itemId)
    {
        var heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        // Enum value n maps to array index n-1, and only the currently selected slot is compared.
        if (heroUnit.armsBookList[((int)nowEquipPos) -1] != null && heroUnit.armsBookList[((int)nowEquipPos) - 1].ItemID == itemId)
        {
            return true;
        }
        return false;
    }

    //养成秘籍列表
    public List<ArmsBookUnit> ReturnTrainArmsBook()
    {
        armsBooksList.Sort(Sort_Overall);
        return armsBooksList;
    }
	
	/// <summary>
	/// Sorts the passed list in place, ascending by the key chosen through sortType, then reverses
	/// it for descending. An init sortType skips the sort, but descending still reverses the
	/// existing order.
	/// </summary>
	public void SortRuleUpdata(List<ArmsBookUnit> armsBooks)
	{
        
        switch (sortType)
		{
            case SortType.level:
			    armsBooks.Sort(Sort_LevelPriority);
                break;
            case SortType.advance:
                armsBooks.Sort(Sort_LevelAdvacne);
                break;
            case SortType.quality:
			    armsBooks.Sort(Sort_LevelQuality);
                break;
        }
		
        switch (sortRule)
        {
            case SortRule.descending:
                armsBooks.Reverse();
                break;
        }
	}

    //buff接口
    public List<ArmsBookBuffUnit> ReturnBuffId(uint heroId)
    {
        if (!isEquipArmsBook(heroId))
        {
            EDebug.Log("**********此英雄未装备秘籍");
            return null;
        }
        List<ArmsBookBuffUnit> buff = new List<ArmsBookBuffUnit>();
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
        for (int i = 0; i < heroUnit.armsBookList.Length; i++)
        {
            if (heroUnit.armsBookList[i] != null)
            {
                var unit = heroUnit.armsBookList[i];
                buff.AddRange(unit.buffTargetList);
            }
        }
        return buff;
    }
    /// <summary>
    /// Pairs the i-th ID with the i-th target from two comma-separated strings, so "101,102" and
    /// "1,2" give (101,1) and (102,2). A null or empty argument gives an empty list, and int.Parse
    /// throws on non-numeric entries.
    /// </summary>
    public List<ArmsBookBuffUnit> ReturnBuffTargetList(string buffID,string buffTarget)
    {
        List<ArmsBookBuffUnit> buff = new List<ArmsBookBuffUnit>();
        if (string.IsNullOrEmpty(buffID) || string.IsNullOrEmpty(buffTarget))
        {
            EDebug.Log("**********此秘籍无buff数据");
            return buff;
        }
        var idList = buffID.Split(',');
        var targetList = buffTarget.Split(',');
        for (int i = 0; i < idList.Length; i++)
        {
            var unit = new ArmsBookBuffUnit();
            unit.buffId = int.Parse(idList[i]);
            unit.buffTarget = int.Parse(targetList[i]);
            buff.Add(unit);
        }
        return buff;
    }

    //大破引：读取可升级秘籍列表
    public List<string> ReturnCanAdvaceArms(int itemID,string ownId)
    {
        var candidateIds = new List<string>();
        for (int i = 0; i < armsBooksList.Count; i++)
        {
            if(armsBooksList[i].ItemID == itemID && ownId != armsBooksList[i].ID && armsBooksList[i].EquipHeroId == 0 && armsBooksList[i].IsDevelop == false)
            {
                candidateIds.Add(armsBooksList[i].ID);
            }
        }

        return candidateIds;
    }

    /// <summary>
    /// Keeps unequipped books that have a level or star above zero, ordered best first by
    /// Sort_Overall.
    /// </summary>
    public List<ArmsBookUnit> ReturnCanRebornArms()
    {
        List<ArmsBookUnit> armsBooks = new List<ArmsBookUnit>();
        for (int i = 0; i < armsBooksList.Count; i++)
        {
            if (armsBooksList[i].EquipHeroId == 0)
            {
                if (armsBooksList[i].ArmsBooklv > 0 || armsBooksList[i].ArmsBookStar > 0)
                {
                    armsBooks.Add(armsBooksList[i]);
                }
            }
        }
        armsBooks.Sort(Sort_Overall);
        return armsBooks;
    }

    public List<PropUnit> ReturnReBornProp(string armsBookID)
    {
        // The dictionary indexer throws KeyNotFoundException for an unknown ID.
        ArmsBookUnit armsBook = armsBooksDic[armsBookID];
        var dicInfo = new Dictionary<uint, uint>();
        if (armsBook.ArmsBooklv > 0)
        {
            int mature1 = 0;
            int mature2 = 0;
            JSCDepositaryExpCfg depositaryExpCfg = null;
            // Sums material counts over every level from 1 to ArmsBooklv, reading config key
            // depositaryExpCfgID*1000+level. For example, type 3 at level 2 reads 3001 and 3002.
            for (int i = 1; i <= armsBook.ArmsBooklv; i++)
            {
                depositaryExpCfg = CfgMgr.Instance.GetDepositaryExpCfg(armsBook.depositaryExpCfgID * 1000 + i);
                mature1 += depositaryExpCfg.lvMaterialNum1;
                mature2 += depositaryExpCfg.lvMaterialNum2;
            }
            // The material item IDs come from the config read last, which is the highest level.
            if (mature1 > 0 && depositaryExpCfg != null)
            {
                isHaveDicPropId(dicInfo, (uint)depositaryExpCfg.lvMaterial1, (uint)mature1);
            }

            if (mature2 > 0 && depositaryExpCfg != null)
            {
                isHaveDicPropId(dicInfo, (uint)depositaryExpCfg.lvMaterial2, (uint)mature2);
            }
        }

        if (armsBook.ArmsBookStar > 0)
        {
            int mature1 = 0;
            int mature2 = 0;
            JSCDepositaryTypeCfg depositaryTypeCfg = null;
            // The same summing for stars, with key depositaryTypeCfgID*100+star, so type 5 with 3
            // stars reads 501, 502 and 503.
            for (int i = 1; i <= armsBook.ArmsBookStar; i++)
            {
                depositaryTypeCfg = CfgMgr.Instance.GetDepositaryTypeCfg(armsBook.depositaryTypeCfgID * 100 + i);
                mature1 += depositaryTypeCfg.lvMaterialNum1;
                mature2 += depositaryTypeCfg.lvMaterialNum2;
            }
            if (mature1 > 0 && depositaryTypeCfg != null)
            {
                // The first star material is credited under the book's own ItemID. The second
                // material uses lvMaterial2 from the last star config.
                isHaveDicPropId(dicInfo, (uint)armsBook.ItemID, (uint)mature1);
            }

            if (mature2 > 0 && depositaryTypeCfg != null)
            {
                isHaveDicPropId(dicInfo, (uint)depositaryTypeCfg.lvMaterial2, (uint)mature2);
            }
        }
        
        // Flattens the merged totals into PropUnits, one per item ID, in dictionary enumeration
        // order.
        var item = dicInfo.GetEnumerator();
        var result = new List<PropUnit>();
        while (item.MoveNext())
        {
            PropUnit prop = new PropUnit();
            prop.id = item.Current.Key;
            prop.num = item.Current.Value;
            result.Add(prop);
        }
        item.Dispose();
        return result;
    }

    /// <summary>
    /// Merges each selected book's reborn refund and its RecoveryReturnProp into one total per item
    /// ID, so two books refunding the same item produce a single summed entry. Null or empty
    /// entries in the array are skipped.
    /// </summary>
    public List<PropUnit> ReturnDeProp(string[] curSelectArmsBookDeIDList)
    {
        ArmsBookUnit armsBook = null;
        var rebornProps = new List<PropUnit>();
        var dicInfo = new Dictionary<uint, uint>();
        for (int i = 0; i < curSelectArmsBookDeIDList.Length; i++)
        {
            if (!string.IsNullOrEmpty(curSelectArmsBookDeIDList[i]))
            {
                armsBook = armsBooksDic[curSelectArmsBookDeIDList[i]];
                rebornProps = ReturnReBornProp(curSelectArmsBookDeIDList[i]);
                for (int j = 0; j < rebornProps.Count; j++)
                {
                    isHaveDicPropId(dicInfo, rebornProps[j].id, rebornProps[j].num);
                }
                
                isHaveDicPropId(dicInfo, armsBook.RecoveryReturnProp.id, armsBook.RecoveryReturnProp.num);
            }
        }

        var item = dicInfo.GetEnumerator();
        var result = new List<PropUnit>();
        while (item.MoveNext())
        {
            PropUnit prop = new PropUnit();
            prop.id = item.Current.Key;
            prop.num = item.Current.Value;
            result.Add(prop);
        }
        item.Dispose();
        
        return result;
    }

    /// <summary>
    /// Adds the count to an existing entry or creates one. Every refund path goes through this so
    /// that duplicate item IDs collapse.
    /// </summary>
    public void isHaveDicPropId(Dictionary<uint, uint> keyValues, uint id,uint count)
    {
        if (keyValues.ContainsKey(id))
        {
            keyValues[id] += count;
        }
        else
        {
            keyValues.Add(id, count);
        }
    }

    /// <summary>
    /// Sort_Overall puts the best books first, so the reverse puts the lowest quality, level and
    /// star first, with ties in ascending ItemID.
    /// </summary>
    public List<ArmsBookUnit> ReturnCanDeArms()
    {
        List<ArmsBookUnit> armsBooks = new List<ArmsBookUnit>();
        for (int i = 0; i < armsBooksList.Count; i++)
        {
            if (armsBooksList[i].EquipHeroId == 0)
            {
                armsBooks.Add(armsBooksList[i]);
            }
        }
        armsBooks.Sort(Sort_Overall);
        armsBooks.Reverse();
        return armsBooks;
    }

    /// <summary>
    /// Reads the current recovery selection from the global recovery data and returns true if any
    /// selected book has quality 4 or more. Every non-empty selected ID must exist in the
    /// dictionary.
    /// </summary>
    public bool IsHaveHighQualityArmsBook()
    {
        string[] curSelectArmsBookDeIDList = ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList;
        for (int i = 0; i < curSelectArmsBookDeIDList.Length; i++)
        {
            if (!string.IsNullOrEmpty(curSelectArmsBookDeIDList[i]) && armsBooksDic[curSelectArmsBookDeIDList[i]].ArmsBookQuality >= 4)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Takes at most the first five of ReturnCanDeArms, which lists the weakest books first.
    /// </summary>
    public string[] GetAllArmsBookRecoveryList(bool isLimitQuality = true)
    {
        var armsBooks = ReturnCanDeArms();
        int pickCount = Mathf.Min(armsBooks.Count, 5);
        string[] armsBookIDList = new string[pickCount];
        for (int i = 0; i < armsBookIDList.Length; i++)
        {
			if(isLimitQuality)
			{
				// With isLimitQuality set, books of quality 4 or more are blanked here and dropped
				// below rather than replaced. If the first five qualities are 2, 3, 4, 4, 5, only
				// two IDs come back.
				if (armsBooks[i].ArmsBookQuality >= 4)
				{
					armsBookIDList[i] = null;
				}
				else
				{
					armsBookIDList[i] = armsBooks[i].ID;
				}
			}
			else
			{
				 armsBookIDList[i] = armsBooks[i].ID;
			}
        }

        List<string> pickedIds = new List<string>();
        for (int i = 0; i < armsBookIDList.Length; i++)
        {
            if (!string.IsNullOrEmpty(armsBookIDList[i]))
            {
                pickedIds.Add(armsBookIDList[i]);
            }
        }
        return pickedIds.ToArray();
    }

    //是否任意装备秘籍
    public bool isEquipArmsBook(uint heroID)
    {
        var heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < heroUnit.armsBookList.Length; i++)
        {
            if (heroUnit.armsBookList[i] != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks the hero's own isEquipArmsBook first, then looks for a filled slot with the given
    /// MainID.
    /// </summary>
    public bool isEquipItemArmsBook(uint heroID,int mainId)
    {
        var heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if(!heroUnit.isEquipArmsBook())
        {
            return false;
        }
        for (int i = 0; i < heroUnit.armsBookList.Length; i++)
        {
            if (heroUnit.armsBookList[i] != null && heroUnit.armsBookList[i].MainID == mainId)
            {
                return true;
            }
        }
        return false;
    }

    //判断此英雄是否有可替换秘籍
    public bool isPlayerRedPoint(uint heroID)
    {
        if(armsBooksList.Count <= 0) return false;
        var heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (!heroUnit.isHaveEquip() && heroUnit.armsBookList[heroUnit.armsBookList.Length - 1] != null)
        {
            return false;
        }
        var mainIdList = new Dictionary<int,ArmsBookUnit>();
        // Walks the unequipped books and skips any MainID already recorded as worn. It returns
        // true for a generic book (heroId 0) whose MainID the hero does not wear, if the hero has
        // equipment, or for a book bound to this hero when the last slot is empty.
        for (int i = 0; i < armsBooksList.Count; i++)
        {
            if (armsBooksList[i].EquipHeroId == 0 && !mainIdList.ContainsKey(armsBooksList[i].MainID))
            {
                if (isEquipItemArmsBook(heroUnit.id, armsBooksList[i].MainID))
                {
                    mainIdList.Add(armsBooksList[i].MainID, armsBooksList[i]);
                }
                else
                {
                    if (heroUnit.isHaveEquip() && !isEquipItemArmsBook(heroUnit.id, armsBooksList[i].MainID) && armsBooksList[i].heroId == 0)
                    {
                        return true;
                    }
                    else if (heroUnit.armsBookList[heroUnit.armsBookList.Length - 1] == null && armsBooksList[i].heroId == heroUnit.id)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Does nothing, and sends no notification, while the feature is closed. Otherwise it checks
    /// SHU heroes in CITY_WORK state and stops at the first hero with a red point. It notifies
    /// NT_ArmsCourt even when the result is false, so the indicator can clear.
    /// </summary>
    public void ArmsBookMainRedPoint()
    {
        bool isRedPoint = false;
        if (!ALDAREX.GameDataMgr.functionData.isOpenArmsBooks())
        {
            return;
        }
        var heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.SHU);
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].state == HERO_STATE.CITY_WORK)
            {
                isRedPoint = isPlayerRedPoint(heroList[i].id);
                if (isRedPoint)
                {
                    break;
                }
            }
        }

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_ArmsCourt, isRedPoint);
    }


    /// <summary>
    /// The text uses the prop's TxtColor and the book name. Qualities 1–6 turn the gradient off,
    /// and 7 applies a yellow-to-red gradient. Any other quality leaves the label's gradient
    /// settings as they were.
    /// </summary>
    public static void SetArmsBooksName(UILabel uiLabel, ArmsBookUnit unit)
    {
        var prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)unit.ItemID, 0);
        uiLabel.text = JSUtil.FormatUIString(500282, prop.TxtColor, unit.ArmsBookName);
        switch (unit.ArmsBookQuality)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
                uiLabel.applyGradient = false;
                break;
            case 7:
                uiLabel.applyGradient = true;
                uiLabel.gradientTop = new Color(1, 1, 0);
                uiLabel.gradientBottom = new Color(1, 0, 0);
                break;
        }
    }

    /// <summary>
    /// Builds one entry per Fighting slot, then appends SHU heroes in FIGHT_BACKUP with location 0.
    /// </summary>
    public List<PlayerData.FightingPos> ReturnHeroList()
    {
        List<PlayerData.FightingPos> result = new List<PlayerData.FightingPos>();
        //获取出战武将
        var playerFighting = ALDAREX.GameDataMgr.playerData.Fighting;
        for (int i = 0; i < playerFighting.Length; i++)
        {
            var fightingData = playerFighting[i];
            var unit = new PlayerData.FightingPos();
            unit.location = fightingData.location;
            int state = 0;

            if (CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingData.location).is_open == true)
            {
                if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingData.location).level)
                {
                    if (CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingData.location).costGold > 0)
                    {
                        state = (int)HERO_POSITION_MARK.shangsuocai;
                    }
                    else
                    {
                        state = 0;
                    }
                }
                else
                {
                    state = (int)HERO_POSITION_MARK.LOCK_LEVEL;
                }
            }
            else
            {
                state = (int)HERO_POSITION_MARK.LOCK_SYSTEM;
            }

            // An empty slot (negative heroID) carries a state code in heroID instead of a hero.
            // The code is LOCK_SYSTEM when the slot is closed, LOCK_LEVEL when the player's level
            // is too low, shangsuocai when the slot costs gold, and 0 otherwise. Callers must tell
            // these codes apart from real hero IDs.
            unit.heroID = fightingData.heroID >= 0 ? fightingData.heroID : state;
            result.Add(unit);
        }

        //获取候补武将
        var heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.SHU);
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i].state == HERO_STATE.FIGHT_BACKUP)
            {
                var unit = new PlayerData.FightingPos();
                unit.location = 0;
                unit.heroID = (int)heroList[i].id;
                result.Add(unit);
            }
        }
        
        return result;
    }

    #region 排序条件
    /// <summary>
    /// Orders by quality, then level, then star, then ItemID, each descending because b is compared
    /// with a, so the best book comes first.
    /// </summary>
    public static int Sort_Overall(ArmsBookUnit a, ArmsBookUnit b)
    {
        int compare = JSUtil.CompareTo(b.ArmsBookQuality, a.ArmsBookQuality);
        if (compare == 0)
        {
            compare = JSUtil.CompareTo(b.ArmsBooklv, a.ArmsBooklv);
            if (compare == 0)
            {
                compare = JSUtil.CompareTo(b.ArmsBookStar, a.ArmsBookStar);
                if (compare == 0)
                {
                    compare = JSUtil.CompareTo(b.ItemID, a.ItemID);
                }
            }
        }
        return compare;
    }

    /// <summary>
    /// Orders ascending by level, then quality, then star, with ItemID descending as the final
    /// tie-break. When SortRuleUpdata reverses the list for descending order, the ItemID tie order
    /// flips too.
    /// </summary>
    public static int Sort_LevelPriority(ArmsBookUnit a, ArmsBookUnit b)
    {
        int compare = JSUtil.CompareTo(a.ArmsBooklv, b.ArmsBooklv);
        if (compare == 0)
        {
            compare = JSUtil.CompareTo(a.ArmsBookQuality, b.ArmsBookQuality);
            if (compare == 0)
            {
                compare = JSUtil.CompareTo(a.ArmsBookStar, b.ArmsBookStar);
                if (compare == 0)
                {
                    compare = JSUtil.CompareTo(b.ItemID, a.ItemID);
                }
            }
        }
        return compare;
    }

    /// <summary>
    /// Quality is the primary key here, then level and star ascending, with ItemID descending as
    /// the tie-break.
    /// </summary>
    public static int Sort_LevelQuality(ArmsBookUnit a, ArmsBookUnit b)
    {
        int compare = JSUtil.CompareTo(a.ArmsBookQuality, b.ArmsBookQuality);
        if (compare == 0)
        {
            compare = JSUtil.CompareTo(a.ArmsBooklv, b.ArmsBooklv);
            if (compare == 0)
            {
                compare = JSUtil.CompareTo(a.ArmsBookStar, b.ArmsBookStar);
                if (compare == 0)
                {
                    compare = JSUtil.CompareTo(b.ItemID, a.ItemID);
                }
            }
        }
        return compare;
    }

    /// <summary>
    /// Star is the primary key here, then quality and level ascending, with ItemID descending as
    /// the tie-break.
    /// </summary>
    public static int Sort_LevelAdvacne(ArmsBookUnit a, ArmsBookUnit b)
    {
        int compare = JSUtil.CompareTo(a.ArmsBookStar, b.ArmsBookStar);
        if (compare == 0)
        {
            compare = JSUtil.CompareTo(a.ArmsBookQuality, b.ArmsBookQuality);
            if (compare == 0)
            {
                compare = JSUtil.CompareTo(a.ArmsBooklv, b.ArmsBooklv);
                if (compare == 0)
                {
                    compare = JSUtil.CompareTo(b.ItemID, a.ItemID);
                }
            }
        }
        return compare;
    }
    #endregion
    
    #region 重置
    /// <summary>
    /// Clears the selections, the sort state and the collection, but keeps the same list and
    /// dictionary instances.
    /// </summary>
    public void Reset()
    {
        nowEquipArmsBookUnit = null;
        nowPackArmsBookUnit = null;
        nowTrainArmsBookUnit = null;

        sortType = SortType.init;
        sortRule = SortRule.init;
        nowEquipPos = EquipPosEnum.init;

        armsBooksList.Clear();
        armsBooksDic.Clear();
    }
    #endregion
}
