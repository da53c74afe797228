/*
 * Works out whether heroes can take the god-hero step and what resources that would give back.
 * InitData collects visible config ids into heroFlyUpList, which the country filter and CanHeroFly
 * read. IsCanFlyUp runs silent stat checks, then gear and assignment checks that can show a tip.
 * GetPreviewHeroList adds up resources tied to the hero's growth into one item list. The
 * per-condition methods return message text or a current/required string for the UI, each after
 * fetching the hero's JSCGodHeroCfg by id.
 */
using System.Collections.Generic;
using ZMG;

public class HeroFlyUpData
{
    public HeroUnit curHeroUnit;

    /// <summary>
    /// Ids of god-hero config rows whose can_see is 1, in config enumeration order.
    /// </summary>
    public List<int> heroFlyUpList = new List<int>();

    private List<HeroUnit> CurrentheroList = new List<HeroUnit>();

    //初始化数据
    public void InitData()
    {
        // Appends without clearing, so calling it again before Reset repeats every id.
        var enumerator = CfgMgr.Instance.GetGodHeroCfgDic().GetEnumerator();
        while (enumerator.MoveNext())
        {
            JSCGodHeroCfg cfg = enumerator.Current.Value;
            if (cfg.can_see == 1)
                heroFlyUpList.Add(cfg.id);
        }
    }

	//判断有没有化神这项
	public bool IsHaveFlyUp(uint heroID)
	{
		// A config row for the id is what marks a hero as having this step.
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)heroID);
		if (godHeroCfg != null)
			return true;
		return false;
	}

    //判断能否化神
    public bool IsCanFlyUp(uint heroID,bool isTips = false)
    {
        // A hero with no config row skips every check and falls through to return true.
        if (IsHaveFlyUp(heroID))
        {
			JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)heroID);
			HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);

			//等级要求
			if (hero.lv < godHeroCfg.need_level)
				return false;

			//魂石等级
			if (hero.starLevel < godHeroCfg.need_hero_star)
				return false;

			//技能等级
			for (int n = 0; n < hero.skillList.Count; n++)
			{
				// Only skills whose config type is 0, 1 or 5 must reach need_skilllv; the preview
				// and condition methods use the same three types.
				if (hero.skillList[n].cfg.type == 1 || hero.skillList[n].cfg.type == 0 || hero.skillList[n].cfg.type == 5)
				{
					if (hero.skillList[n].level < godHeroCfg.need_skilllv)
						return false;
				}
			}

			//进化阶数
			if ((int)hero.quatily < godHeroCfg.need_evolve_lv)
				return false;

			//有无所需碎片
			if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godHeroCfg.need_itemid,godHeroCfg.item_num))
				return false;

			//出战中
			if (hero.state != HERO_STATE.HS_BATTLE)
            {
				// From this check on, a failure shows its UI tip when isTips is true; the level,
				// star, skill, evolve and item checks above fail without a tip.
				if (isTips)
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
					{
						JSUtil.FormatUIString(42007)
					});
				return false;
			}
				

			//武将进阶装备穿戴检查
			for (int i = 0; i < hero.wearEquipList.Length; i++)
			{
				// Any non-empty slot blocks the step; each check below returns at the first
				// occupied slot it finds, so at most one tip shows per call.
				if (!string.IsNullOrEmpty(hero.wearEquip[i]))
				{
					if (isTips)
						FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
						{
							JSUtil.FormatUIString(42008)
						});
					return false;
				}
			}

			//武将宝物穿戴检查
			for (int j = 0; j < hero.wearHallows.Length; j++)
			{
				if (!string.IsNullOrEmpty(hero.wearHallows[j]))
				{
					if (isTips)
						FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
						{
							JSUtil.FormatUIString(400107)
						});
					return false;
				}
			}

			//符文检查
			for (int k = 0; k < hero.runeList.Length; k++)
			{
				if (!string.IsNullOrEmpty(hero.runeList[k]))
				{
					if (isTips)
						FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
						{
							JSUtil.FormatUIString(42009)
						});
					return false;
				}
			}

			//灵兽检查
			if (!string.IsNullOrEmpty(hero.wearPetId))
			{
				if (isTips)
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
					{
						JSUtil.FormatUIString(42010)
					});
				return false;
			}

			//官职系统状态检查
			if (ALDAREX.GameDataMgr.officeSystemData.IsHeroHaveOffice(hero.id))
			{
				if (isTips)
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
					{
						JSUtil.FormatUIString(400162)
					});
				return false;
			}

			//巅峰试炼状态检查
			if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)hero.id))
			{
				if (isTips)
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
					{
						JSUtil.FormatUIString(400175)
					});
				return false;
			}

			//忠魂检查
			for (int j = 0; j < hero.wearLoyaltySoul.Length; j++)
			{
				if (!string.IsNullOrEmpty(hero.wearLoyaltySoul[j]))
				{
					if (isTips)
						FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
						{
							JSUtil.FormatUIString(400235)
						});
					return false;
				}
			}

			//聚将气魄秘籍检查
			if (hero.isEquipArmsBook())
			{
				if (isTips)
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEXT_TIPS_NORMAL, 0, new string[1]
					{
						JSUtil.FormatUIString(500286)
					});
				return false;
			}
		}
        return true;
    }

    //获取物品预览
    public List<PropUnit> GetPreviewHeroList(uint heroID)
    {
		// Assumes both a config row and a hero unit exist for the id; neither is checked for null
		// here.
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)heroID);
		HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);

        // propDic merges only the evolve costs by item id. Later copper joins the first copper
        // entry, but other sources add separate entries, so one item id can appear more than once
        // in the result.
        List<PropUnit> propList = new List<PropUnit>();
        Dictionary<int, PropUnit> propDic = new Dictionary<int, PropUnit>();

        //铜钱
        PropUnit copper = new PropUnit();
        copper.id = ItemData.COPPERID;
        // Sums copper for each upgrade of type 0, 1 and 5 skills, from need_skilllv up to one
        // below the current level: need_skilllv 3 and level 5 add GetUpgradeCfg(3) and
        // GetUpgradeCfg(4).
        int allCopperMount = 0;
        for (int j = 0; j < hero.skillList.Count; j++)
        {
			if (hero.skillList[j].cfg.type == 1 || hero.skillList[j].cfg.type == 0 || hero.skillList[j].cfg.type == 5)
			{
				uint maxLevel = hero.skillList[j].level;
				for (int c = godHeroCfg.need_skilllv; c < maxLevel; c++)
				{
					allCopperMount += hero.skillList[j].GetUpgradeCfg(c).copper;
				}
			}
        }
        copper.num = (uint)allCopperMount;
        // Awaken costs are summed over levels 1 through heroAwakeLv. The first item's id comes
        // from the star config's piece and the second from the current awaken level's config.
        // Their copper joins the skill copper before the copper entry is added.
        if (hero.heroAwakeLv > 0)
        {
            //破阵 运兵
            JSCAweakCfg lastAweak = ALDAREX.GameDataMgr.heroData.GetHeroAwakenCfg((int)hero.id, (int)hero.heroAwakeLv);
            PropUnit pozhen = new PropUnit();
            PropUnit yunbing = new PropUnit();
            pozhen.id = (uint)hero.HeroStarCfg.piece;
            yunbing.id = (uint)lastAweak.aweak_item2;
            for (int h = 1; h <= hero.heroAwakeLv; h++)
            {
                // lastAweak is reused per level, so after the loop it again holds the config for
                // heroAwakeLv.
                lastAweak = ALDAREX.GameDataMgr.heroData.GetHeroAwakenCfg((int)hero.id, h);
                copper.num += (uint)lastAweak.aweak_number3;
                pozhen.num += (uint)lastAweak.chip_number;
                yunbing.num += (uint)lastAweak.aweak_number2;
            }
            propList.Add(pozhen);
            propList.Add(yunbing);
        }

        //处理铜钱
        if (copper.num > 0)
            propList.Add(copper);


        //培养丹
        PropUnit peiyang = new PropUnit();
        peiyang.id = (uint)CfgMgr.Instance.GetHeroTrainCfg(1).item;
        // Each cultivation counts as five of the item in training config row 1, so 4 cultivations
        // give 20.
        peiyang.num = hero.cultivateTimes * 5u;

        if (peiyang.num > 0)
            propList.Add(peiyang);

        //武魂
        if (hero.soulLevel > 0)
        {
            PropUnit allCopper = new PropUnit();
            // Returns the whole soul total as the item of soul config entry 0.
            allCopper.id = (uint)hero.GetHeroWuHunCfg(0).item_id;
            allCopper.num = hero.soulTotal;
            propList.Add(allCopper);
        }

        //进阶逻辑
		if ((int)hero.quatily > godHeroCfg.need_evolve_lv)
        {
            // Evolve costs cover levels from need_evolve_lv up to one below the current quality.
            // Each of the five cost slots is merged into propDic by item id, so a repeated item
            // adds to its entry instead of making a new one.
            int allLevel = (int)hero.quatily;
			for (int i = godHeroCfg.need_evolve_lv; i < allLevel; i++)
            {
                JSCHeroEvolveCfg cfg = hero.GetHeroEvolveCfg((HERO_EVOLVE_LEVEL)i);
                if (propDic.ContainsKey(cfg.locationItem_1))
                {
                    propDic[cfg.locationItem_1].num += (uint)cfg.location_cost_num1;
                }
                else
                {
                    PropUnit itemPropUnit = new PropUnit();
                    itemPropUnit.id = (uint)cfg.locationItem_1;
                    itemPropUnit.num = (uint)cfg.location_cost_num1;
                    propDic.Add((int)itemPropUnit.id, itemPropUnit);
                    propList.Add(itemPropUnit);
                }

                if (propDic.ContainsKey(cfg.locationItem_2))
                {
                    propDic[cfg.locationItem_2].num += (uint)cfg.location_cost_num2;
                }
                else
                {
                    PropUnit itemPropUnit = new PropUnit();
                    itemPropUnit.id = (uint)cfg.locationItem_2;
                    itemPropUnit.num = (uint)cfg.location_cost_num2;
                    propDic.Add((int)itemPropUnit.id, itemPropUnit);
                    propList.Add(itemPropUnit);
                }

                if (propDic.ContainsKey(cfg.locationItem_3))
                {
                    propDic[cfg.locationItem_3].num += (uint)cfg.location_cost_num3;
                }
                else
                {
                    PropUnit itemPropUnit = new PropUnit();
                    itemPropUnit.id = (uint)cfg.locationItem_3;
                    itemPropUnit.num = (uint)cfg.location_cost_num3;
                    propDic.Add((int)itemPropUnit.id, itemPropUnit);
                    propList.Add(itemPropUnit);
                }


                if (propDic.ContainsKey(cfg.locationItem_4))
                {
                    propDic[cfg.locationItem_4].num += (uint)cfg.location_cost_num4;
                }
                else
                {
                    PropUnit itemPropUnit = new PropUnit();
                    itemPropUnit.id = (uint)cfg.locationItem_4;
                    itemPropUnit.num = (uint)cfg.location_cost_num4;
                    propDic.Add((int)itemPropUnit.id, itemPropUnit);
                    propList.Add(itemPropUnit);
                }

                if (propDic.ContainsKey(cfg.locationItem_5))
                {
                    propDic[cfg.locationItem_5].num += (uint)cfg.location_cost_num5;
                }
                else
                {
                    PropUnit itemPropUnit = new PropUnit();
                    itemPropUnit.id = (uint)cfg.locationItem_5;
                    itemPropUnit.num = (uint)cfg.location_cost_num5;
                    propDic.Add((int)itemPropUnit.id, itemPropUnit);
                    propList.Add(itemPropUnit);
                }

            }
        }


        //升级的逻辑
		if (hero.lv >= godHeroCfg.need_level)
        {
			
			// Total exp is the current exp plus the upgrade exp of each level from need_level up
			// to one below the current level.
			int exp = (int)hero.exp;
			for (int i = godHeroCfg.need_level; i < hero.lv; i++)
			{				
				JSCHeroUpgradeCfg totalExp = hero.GetHeroUpgraeCfg(i);
				exp += totalExp.exp;
			}
		   
            PropUnit huangjinguo = new PropUnit();
            huangjinguo.id = 1140004;
            // The total is split over four exp items from largest to smallest add_value. Each
            // count uses exp modulo the next larger item's value, which equals the running
            // remainder when each value divides the one above. With values 1000, 500, 100 and 10
            // and exp 2370, this gives 2 of the first, none of the second (370 < 500), 3 of the
            // third and 7 of the fourth.
            if (exp >= huangjinguo.config.add_value)
            {
                huangjinguo.num = (uint)(exp / (huangjinguo.config.add_value));
                propList.Add(huangjinguo);
            }


            PropUnit zidankai = new PropUnit();
            zidankai.id = 1140003;
            if (exp % huangjinguo.config.add_value >= zidankai.config.add_value)
            {
                zidankai.num = (uint)(exp % huangjinguo.config.add_value / zidankai.config.add_value);
                propList.Add(zidankai);
            }

            PropUnit lantegao = new PropUnit();
            lantegao.id = 1140002;
            if (exp % zidankai.config.add_value >= lantegao.config.add_value)
            {
                lantegao.num = (uint)(exp % zidankai.config.add_value / lantegao.config.add_value);
                propList.Add(lantegao);
            }

            PropUnit tangguo = new PropUnit();
            tangguo.id = 1140001;
            if (exp % lantegao.config.add_value >= tangguo.config.add_value)
            {
                tangguo.num = (uint)(exp % lantegao.config.add_value / tangguo.config.add_value);
                propList.Add(tangguo);
            }
			
        }

        //外功术境界突破
        List<Items> hallowsUpLvList = hero.GetZhanhuiUpCostPropNum();
        // Copper from this list is added to the first copper entry already present. Other items,
        // or copper with no entry yet, become new entries when their count is positive.
        for (int i = 0; i < hallowsUpLvList.Count; i++)
        {
            bool isAdded = false;

            if (hallowsUpLvList[i].id == ItemData.COPPERID)
            {
                for (int j = 0; j < propList.Count; j++)
                {
                    if (propList[j].id ==hallowsUpLvList[i].id)
                    {
                        propList[j].num += hallowsUpLvList[i].num;
                        isAdded = true;
                        break;
                    }

                }
            }

            if (isAdded == false)
            {

                PropUnit itemPropUnit = new PropUnit();
                itemPropUnit.id = hallowsUpLvList[i].id;
                itemPropUnit.num = hallowsUpLvList[i].num;
                if (itemPropUnit.num > 0)
                {
                    propList.Add(itemPropUnit);
                }
            }
        }

        //神装
        if (hero.godEquipUnit != null)
        {
            //防具升阶
            if (hero.godEquipUnit.awakenLv > 0)
            {
                PropUnit itemPropUnitLing = new PropUnit();
                //1.统计防具升阶消耗 (当前返还上一阶的消耗)
                uint weaponAwakenCostItem = (uint)hero.godEquipUnit.awakenCurCfg.awaken_item1;
                if (weaponAwakenCostItem != 0)
                {
                    itemPropUnitLing.id = weaponAwakenCostItem;
                }
                else
                {
                    itemPropUnitLing.id = (uint)hero.godEquipUnit.awakenBeforeCfg.awaken_item1;
                }
                itemPropUnitLing.num = (uint)hero.godEquipUnit.awakenCurCfg.awaken_num1_count;
                propList.Add(itemPropUnitLing);

                PropUnit itemPropUnitHun = new PropUnit();
                weaponAwakenCostItem = (uint)hero.godEquipUnit.awakenCurCfg.awaken_item2;
                if (weaponAwakenCostItem != 0)
                {
                    itemPropUnitHun.id = weaponAwakenCostItem;
                }
                else
                {
                    itemPropUnitHun.id = (uint)hero.godEquipUnit.awakenBeforeCfg.awaken_item2;
                }

                itemPropUnitHun.num = (uint)hero.godEquipUnit.awakenCurCfg.awaken_num2_count;
                propList.Add(itemPropUnitHun);
            }
            
            //强化经验卷计算
            if (hero.godEquipUnit.strengthLv > 0 || hero.godEquipUnit.curStrengExp>0)
            {
                // Total strength exp is the current exp plus need_exp_count of the current
                // strength config, split greedily over three items by subtracting what each one
                // covers. With values 1000, 100 and 10, 1250 gives 1, 2 and 5; any rest below the
                // smallest value is dropped.
                uint yuanshiExp = hero.godEquipUnit.curStrengExp + (uint)hero.godEquipUnit.strengthCurCfg.need_exp_count;

                PropUnit itemPropUnitLing = new PropUnit();
                itemPropUnitLing.id = 3180003;
                itemPropUnitLing.num = yuanshiExp / (uint)itemPropUnitLing.config.add_value;
                if (itemPropUnitLing.num > 0)
                    propList.Add(itemPropUnitLing);
                yuanshiExp -= (uint)itemPropUnitLing.config.add_value*itemPropUnitLing.num;

                PropUnit itemPropUnitYin = new PropUnit();
                itemPropUnitYin.id = 3180002;
                itemPropUnitYin.num = yuanshiExp / (uint)itemPropUnitYin.config.add_value;
                if (itemPropUnitYin.num > 0)
                    propList.Add(itemPropUnitYin);
                yuanshiExp -= (uint)itemPropUnitYin.config.add_value * itemPropUnitYin.num;

                PropUnit itemPropUnitHong = new PropUnit();
                itemPropUnitHong.id = 3180001;
                itemPropUnitHong.num = yuanshiExp / (uint)itemPropUnitHong.config.add_value;
                if (itemPropUnitHong.num > 0)
                    propList.Add(itemPropUnitHong);
            }

            //防具洗练 放这里调整到最后显示
            if (hero.godEquipUnit.awakenLv > 0)
            {
                // Refine returns are computed only if some refined attribute value is above zero.
                bool haveCailiao = false;
                for (int i = 0; i < hero.godEquipUnit.refineAttList.Count; i++)
                {
                    if (hero.godEquipUnit.refineAttList[i].refineAttValue > 0)
                    {
                        haveCailiao = true;
                        break;
                    }

                }
                if (haveCailiao)
                {
                    float huangAttackPower = 0;
                    float huangSubAttackPower = 0;
                    float huangDamageAdd = 0;
                    for (int i = 0; i < hero.godEquipUnit.refineAttList.Count; i++)
                    {
                        // Values are weighted into three pools. Attack as is, hp divided by 5, and
                        // both defences times 3 go to the main pool. The six secondary stats and
                        // the two damage stats each sum unweighted. Any other attribute name is
                        // ignored.
                        switch (hero.godEquipUnit.refineAttList[i].attName_en)
                        {
                            case "attack":
                                huangAttackPower += hero.godEquipUnit.refineAttList[i].refineAttValue; 
                                break;
                            case "hp":
                                huangAttackPower += hero.godEquipUnit.refineAttList[i].refineAttValue/5.0f;
                                break;
                            case "phy_def":
                                huangAttackPower += hero.godEquipUnit.refineAttList[i].refineAttValue * 3;
                                break;
                            case "mag_def":
                                huangAttackPower += hero.godEquipUnit.refineAttList[i].refineAttValue * 3;
                                break;
                            case "crit":
                            case "anticrit":
                            case "hitrate":
                            case "dodge":
                            case "block":
                            case "destory":
                                huangSubAttackPower += hero.godEquipUnit.refineAttList[i].refineAttValue;
                                break;
                            case "damage_bonus":
                            case "damage_reduce":
                                huangDamageAdd += hero.godEquipUnit.refineAttList[i].refineAttValue;
                                break;
                        }
                    }

                    //计算道具
                    int liZiHao = 0;
                    int liZiHuang = 0;
                    int liZiHuang2 = 0;

                    PropUnit ItemPropLiZiHao = new PropUnit();
                    ItemPropLiZiHao.id = 3180007;
                    // Counts are filled from the damage pool first, and each later count subtracts
                    // what the earlier items already cover. Example: damage 10, secondary 40 and
                    // main 300 give ceil(2.5)=3, ceil((40-27)/9)=2 and
                    // ceil((300-102-234)/48)=ceil(-0.75)=0, so the last item is left out.
                    liZiHao = UnityEngine.Mathf.CeilToInt(huangDamageAdd / 4.0f);

                    PropUnit ItemPropLiZiHuang = new PropUnit();
                    ItemPropLiZiHuang.id = 3180006;
                    liZiHuang = UnityEngine.Mathf.CeilToInt((huangSubAttackPower - liZiHao * 9) / 9.0f);

                    PropUnit ItemPropLiZiHuang2 = new PropUnit();
                    ItemPropLiZiHuang2.id = 3180005;
                    liZiHuang2 = UnityEngine.Mathf.CeilToInt((huangAttackPower - liZiHuang * 51 - liZiHao * 78) / 48.0f);

                    //逻辑修改：黄精华（48），紫丹花（51），蓝特雄（78），
                    if (liZiHao > 0)
                    {
                        ItemPropLiZiHao.num = (uint)liZiHao;
                        propList.Add(ItemPropLiZiHao);
                    }
                    if (liZiHuang > 0)
                    {
                        ItemPropLiZiHuang.num = (uint)liZiHuang;
                        propList.Add(ItemPropLiZiHuang);
                    }
                    if (liZiHuang2 > 0)
                    {
                        ItemPropLiZiHuang2.num = (uint)liZiHuang2;
                        propList.Add(ItemPropLiZiHuang2);
                    }
                }

                
            }
            
        }

        //阵灵
        List<PropUnit> propZhenLing = ALDAREX.GameDataMgr.drumSystemData.GetHeroRecoveryDrumPropList(hero.id);
        // Drum and loyalty-soul returns come from their own data objects and are appended without
        // merging.
        if (propZhenLing.Count > 0)
        {
            for (int i = 0; i < propZhenLing.Count; i++)
                propList.Add(propZhenLing[i]);
        }


        //忠魂
        List<PropUnit> propLoyaltySoul = ALDAREX.GameDataMgr.loyaltySoulData.GetHeroReBornPreview(hero.id);
        if (propLoyaltySoul.Count > 0)
        {
            for (int i = 0; i < propLoyaltySoul.Count; i++)
                propList.Add(propLoyaltySoul[i]);
        }

		// Drops entries whose count is not above zero; i-- keeps the next item from being skipped
		// after RemoveAt shifts the list.
		for (int i = 0; i < propList.Count; i++)
		{
			if (propList[i].num <= 0)
			{
				propList.RemoveAt(i);
				i--;
				continue;
			}
		}

        return propList;
    }

    public List<HeroUnit> GetCurrentHeroListByCountry(HERO_COUNTRY countryID)
    {
        // Returns null, not an empty list, when no ids were loaded or none match; CanHeroFly
        // checks for this.
        if (heroFlyUpList.Count == 0)
            return null;

        List<HeroUnit> currentHeroList = new List<HeroUnit>();
        currentHeroList.Clear();
        // COUNTRY_NONE means no filter: every loaded id is looked up and added.
        if (countryID == HERO_COUNTRY.COUNTRY_NONE)//全部
        {
            foreach (var i in heroFlyUpList)
            {
                currentHeroList.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)i));
            }
        }
        else
        {
            foreach (var i in heroFlyUpList)
            {
                if (ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)i).Country == countryID)
                {
                    currentHeroList.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)i));
                }
            }
        }
        if (currentHeroList.Count == 0)
            return null;

        return currentHeroList;
    }

    public bool CanHeroFly(HERO_COUNTRY countryID)
    {
        // Returns true as soon as one hero in the country passes IsCanFlyUp; no tips show because
        // isTips keeps its false default.
        List<HeroUnit> currentHeroList = GetCurrentHeroListByCountry(countryID);
        if (currentHeroList == null)
            return false;
        for (int i = 0; i < currentHeroList.Count; i++)
        {
            if (IsCanFlyUp(currentHeroList[i].id)==true)
            {
                return true;
            }
        }
        return false;
    }

    public bool FiveConfitionIsOK(HeroUnit hero)
    {
        string info = "";
        // The && chain stops at the first failing check, and the message written to info is
        // discarded either way.
        if (IsLevelOk(hero,out info) && IsStarLevelOk(hero, out info)
            && IsEvolveColorOk(hero,out info) && IsSkillLevelOk(hero,out info) && IsSuiPianNumOk(hero,out info))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //等级达到
    public bool IsLevelOk(HeroUnit hero,out string info)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if (hero.lv < godHeroCfg.need_level)
        {
			// info gets the failure or the success text, each formatted with the hero's name,
			// current value and required value.
			info = JSUtil.FormatUIString(400009, new object[] { hero.name, hero.lv, godHeroCfg.need_level });

            return false;
        }
		info = JSUtil.FormatUIString(400010, new object[] { hero.name, hero.lv, godHeroCfg.need_level });

        return true;

    }

    //魂石等级达到
    public bool IsStarLevelOk(HeroUnit hero, out string info)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if (hero.starLevel < godHeroCfg.need_hero_star)
        {
			info = JSUtil.FormatUIString(400011, new object[] { hero.name, hero.starLevel, godHeroCfg.need_hero_star });
            return false;
        }
		info = JSUtil.FormatUIString(400012, new object[] { hero.name, hero.starLevel, godHeroCfg.need_hero_star });
        return true;

    }

    //进化颜色达到
    public bool IsEvolveColorOk(HeroUnit hero, out string info)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if ((int)hero.quatily < godHeroCfg.need_evolve_lv)
        {
			info = JSUtil.FormatUIString(400013, new object[] { hero.name, (int)hero.quatily, godHeroCfg.need_evolve_lv });
            return false;
        }
		info = JSUtil.FormatUIString(400014, new object[] { hero.name, (int)hero.quatily, godHeroCfg.need_evolve_lv });
        return true;

    }

    //技能等级达到
    public bool IsSkillLevelOk(HeroUnit hero, out string info)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		// Counts skills of types 0, 1 and 5 and how many reach need_skilllv. Three such skills
		// with two at the level give 2/3 and false; a hero with none of these types passes with
		// 0/0.
		int metCount = 0;
		int needNum = 0;

		//技能等级
		for (int n = 0; n < hero.skillList.Count; n++)
		{
			if (hero.skillList[n].cfg.type == 1 || hero.skillList[n].cfg.type == 0 || hero.skillList[n].cfg.type == 5)
			{
				needNum++;
				if (hero.skillList[n].level >= godHeroCfg.need_skilllv)
				{
					metCount += 1;
				}
			}
		}
		if (metCount < needNum)
        {
            info = JSUtil.FormatUIString(400015, new object[] { hero.name, metCount, needNum });
            return false;
        }
		info = JSUtil.FormatUIString(400016, new object[] { hero.name, metCount,needNum });
        return true;

    }

    //碎片满足
    public bool IsSuiPianNumOk(HeroUnit hero, out string info)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godHeroCfg.need_itemid, godHeroCfg.item_num))
        {
            // The owned count shown is the prop unit's num, or 0 when no unit exists for the item.
            info = JSUtil.FormatUIString(400017, new object[] { hero.name, (ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid) != null ? ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid).num : 0),godHeroCfg.item_num});
            return false;
        }
        info = JSUtil.FormatUIString(400018, new object[] { hero.name, (ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid) != null ? ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid).num : 0),godHeroCfg.item_num});
        return true;

    }

    //等级达到
    public string LevelCondition(HeroUnit hero)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		// Returns "current/required" text such as 40/60 while the requirement is unmet, and null
		// once it is met; the other condition methods below follow the same pattern.
		if (hero.lv < godHeroCfg.need_level)
            return hero.lv+"/"+godHeroCfg.need_level;
        return null;       
    }

    //魂石等级达到
    public string StarLevelCondition(HeroUnit hero)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if (hero.starLevel < godHeroCfg.need_hero_star)
            return hero.starLevel+"/"+ godHeroCfg.need_hero_star;
        return null; 

    }

    //进化颜色达到
    public string EvolveLevelCondition(HeroUnit hero)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		if ((int)hero.quatily < godHeroCfg.need_evolve_lv)
            return (int)hero.quatily +"/"+godHeroCfg.need_evolve_lv;
        return null; 

    }

    //技能等级达到
    public  string SkillLevelCondition(HeroUnit hero)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		int metCount = 0;
		int needNum = 0;
		// Uses the same counting as IsSkillLevelOk, so a hero with no type 0, 1 or 5 skills gets
		// null.
		for (int n = 0; n < hero.skillList.Count; n++)
		{
			if (hero.skillList[n].cfg.type == 1 || hero.skillList[n].cfg.type == 0 || hero.skillList[n].cfg.type == 5)
			{
				needNum++;
				if (hero.skillList[n].level >= godHeroCfg.need_skilllv)
				{
					metCount += 1;
				}
			}
		}
		if (metCount < needNum)
			return metCount + "/" + needNum;
		return null; 

    }

    //碎片满足
    public string SuiPianLevelCondition(HeroUnit hero)
    {
		JSCGodHeroCfg godHeroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
		string info = null;
		if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)godHeroCfg.need_itemid, godHeroCfg.item_num))
        {
            info = (ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid) != null ? ALDAREX.GameDataMgr.propData.GetPropUnit((uint)godHeroCfg.need_itemid).num : 0).ToString() + "/" + godHeroCfg.item_num;
            return info;
        }
        return null; 

    }

    /// <summary>
    /// Clears the visible id list, so GetCurrentHeroListByCountry returns null and CanHeroFly false
    /// until InitData runs again.
    /// </summary>
    public void Reset()
    {
        curHeroUnit = null;
        if(CurrentheroList != null) CurrentheroList.Clear();
        if(heroFlyUpList != null) heroFlyUpList.Clear();
    }

}
