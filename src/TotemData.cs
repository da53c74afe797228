/*
 * Holds the player's totem and rune state and turns totem and rune configuration into display text
 * and red-dot notifications. Upgrade configs are looked up by a key of totem or rune id times 1000
 * plus level, so the next level's row is that key plus one. The judging methods read the shared
 * lists m_TotemList and m_runeList together with bag item counts and copper from the global game
 * data. The Notify methods publish true for the first positive result, or false when none passes.
 * RuneShopData keeps the rune shop's free-draw count and decides whether its tip shows, and Reset
 * on either class empties the lists for reuse.
 */
using System;
using System.Collections.Generic;

using SharpKit.JavaScript;


/// <summary>
/// Marks the class for SharpKit to translate in Clr mode into the named generated JavaScript file.
/// </summary>
[JsType(JsMode.Clr, Filename = "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
public class TotemData
{
	public List<TotemItem> TotemList;//Protobuf格式的图腾数据LIST，包含了符文信息
	public List<Totem_Item> m_TotemList;//图腾数据LIST,包含了符文信息
	public List<Rune_Item> m_runeList;//所有已经穿戴的图腾携带的符文信息,对符文为当前等级

	public List<Rune_Item> RuneResolveList;//符文分解界面专用，包含临时的分解符文和还没有分解的符文
	public List<PropUnit> Resolve_Reward;//最近一次分解获得的奖励



	/// <summary>
	/// Every list starts empty rather than null, so callers can read or clear them without null
	/// checks; Reset keeps these same instances.
	/// </summary>
	public TotemData()
	{
		TotemList = new List<TotemItem>();
		m_TotemList = new List<Totem_Item>();
		m_runeList = new List<Rune_Item>();
		RuneResolveList = new List<Rune_Item>();
		Resolve_Reward = new List<PropUnit>();
	}
	//将符文加入到列表，如果有同ID符文的，替换为最新等级
	public void ListContainsOrAdd(ref List<Rune_Item> runeList, Rune_Item rune)
	{
		// The list is passed by ref so that a null list is replaced by a new one the caller sees,
		// holding just this rune.
		if (runeList == null)
		{
			runeList = new List<Rune_Item>();
			runeList.Add(rune);
		}
		else
		{
			for (int i = 0; i < runeList.Count; i++)
			{
				// Only the first entry with the same id is touched: its level and num take the new
				// values and the passed object is not stored, so anything holding the old entry
				// sees the change.
				if (runeList[i].id == rune.id)
				{
					runeList[i].level = rune.level;
					runeList[i].num = rune.num;
					return;
				}
			}
			runeList.Add(rune);
		}
	}

	//更新图腾的属性部分
	public List<string> UpdateTotemAttr(int id)
	{
		// id is an upgrade key, so id + 1 is the next level's row; nextCfg is null when no such
		// row exists, which blanks the next-level column.
		JSCTotemUpgradeCfg currentCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id);
		JSCTotemUpgradeCfg nextCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id + 1);
		// Returns three column strings with one line per attribute in the same order: names,
		// current values, and next-level values coloured by GetColorTxt with 2. The columns stay
		// aligned because each branch adds exactly one newline.
		List<string> resList = new List<string>();
		string str1 = "";
		string str2 = "";
		string str3 = "";
		//图腾攻击
		str1 += JSUtil.GetAttributeName("attack") + ":\n";
		str2 += currentCfg.totem_atk + "\n";
		str3 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_atk).ToString() + "\n", 2);

		//图腾物防
		str1 += JSUtil.GetAttributeName("phy_def") + ":\n";
		str2 += currentCfg.totem_phydef + "\n";
		str3 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_phydef).ToString() + "\n", 2);
		//图腾法防
		str1 += JSUtil.GetAttributeName("mag_def") + ":\n";
		str2 += currentCfg.totem_magdef + "\n";
		str3 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_magdef).ToString() + "\n", 2);
		//图腾气血
		str1 += JSUtil.GetAttributeName("hp") + ":\n";
		str2 += currentCfg.totem_hp + "\n";
		str3 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_hp).ToString() + "\n", 2);

		resList.Add(str1);
		resList.Add(str2);
		resList.Add(str3);
		return resList;
	}

	/// <summary>
	/// Counts the four attribute rows that get an upgrade arrow: 4 when a next-level row exists, 0
	/// otherwise, matching the four lines UpdateTotemAttr fills.
	/// </summary>
	public int UpdateTotemAttrJianTou(int id)
	{
		JSCTotemUpgradeCfg currentCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id);
		JSCTotemUpgradeCfg nextCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id + 1);
		List<string> resList = new List<string>();
		int count = 0;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		return count;
	}

	//额外属性
	public List<string> UpdateExtraAttr(int id)
	{
		// Same keying as UpdateTotemAttr; the *_add values are divided by 100.0 for display, so a
		// stored 250 shows as 2.5%.
		JSCTotemUpgradeCfg currentCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id);
		JSCTotemUpgradeCfg nextCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id + 1);
		// Returns two columns: label with current percent, then the next-level percent or a blank
		// line.
		List<string> resList = new List<string>();
		string str1 = "";
		string str2 = "";
		//图腾攻击
		str1 += EString.EFormat("{0}: {1}%\n", JSUtil.FormatUIString(300037), currentCfg.totem_atk_add / 100.0);
		str2 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_atk_add / 100.0).ToString() + "%\n", 2);


		//图腾物防
		str1 += EString.EFormat("{0}: {1}%\n", JSUtil.FormatUIString(300038), currentCfg.totem_phydef_add / 100.0);
		str2 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_phydef_add / 100.0).ToString() + "%\n", 2);
		//图腾法防
		str1 += EString.EFormat("{0}: {1}%\n", JSUtil.FormatUIString(300039), currentCfg.totem_magdef_add / 100.0);
		str2 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_magdef_add / 100.0).ToString() + "%\n", 2);
		//图腾气血
		str1 += EString.EFormat("{0}: {1}%\n", JSUtil.FormatUIString(300040), currentCfg.totem_hp_add / 100.0);
		str2 += nextCfg == null ? ("\n") :
			JSUtil.GetColorTxt((nextCfg.totem_hp_add / 100.0).ToString() + "%\n", 2);

		resList.Add(str1);
		resList.Add(str2);
		return resList;
	}

	/// <summary>
	/// Returns 4 when a next-level row exists and 0 otherwise, one per bonus line of
	/// UpdateExtraAttr.
	/// </summary>
	public int UpdateExtraAttrJianTou(int id)
	{
		JSCTotemUpgradeCfg currentCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id);
		JSCTotemUpgradeCfg nextCfg = CfgMgr.Instance.GetTotemUpgradeCfg(id + 1);
		int count = 0;;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		count += nextCfg == null ? 0 : 1;
		return count;
	}

	//效果
	public List<int> UpdateEffectLv(int currentId, int maxLv, int minId)
	{
		// Walks levels 1 to maxLv at keys minId + i and returns the levels whose row has a
		// non-empty show_add_type; currentId is not read here. With minId 5000 and maxLv 3 it
		// reads keys 5001 to 5003, each of which must have a row since cfg is dereferenced without
		// a null check.
		List<int> effectIds = new List<int>();
		for (int i = 1; i <= maxLv; i += 1)
		{
			JSCTotemUpgradeCfg cfg = CfgMgr.Instance.GetTotemUpgradeCfg(minId + i);
			if (cfg.show_add_type != string.Empty)
			{
				effectIds.Add(i);
			}
		}
		return effectIds;
	}
	public List<string> UpdateEffectAttr(int currentId, int maxLv, int minId)
	{
		// Builds one line per level that UpdateEffectLv would return, in the same order, so the
		// two lists can be paired by index.
		List<string> effectStrs = new List<string>();
		for (int i = 1; i <= maxLv; i += 1)
		{
			JSCTotemUpgradeCfg cfg = CfgMgr.Instance.GetTotemUpgradeCfg(minId + i);
			string str = "";
			if (cfg.show_add_type != string.Empty)
			{
				// A type of self shows UI string 300076 as the bonus name with the percent; any
				// other type is treated as an attribute name and shows show_add_Nom when non-zero,
				// else the percent.
				if (cfg.show_add_type == "self")
				{
					str = JSUtil.FormatUIString(300050,
						JSUtil.GetTypeHeroStr(cfg.extra_type),
						JSUtil.FormatUIString(300076),//觉醒技能
						(cfg.show_add_Per / 100).ToString() + "%"
						) + "\n";
				}
				else
				{
					str = JSUtil.FormatUIString(300050,
						JSUtil.GetTypeHeroStr(cfg.extra_type),
						JSUtil.GetAttributeName(cfg.show_add_type),
						cfg.show_add_Nom == 0 ? (cfg.show_add_Per / 100).ToString() + "%" : (cfg.show_add_Nom).ToString()
						) + "\n";
				}
				// Levels whose key is at or below currentId are reached and show green, later ones
				// gray: with minId 5000 and currentId 5002, levels 1 and 2 are green and 3 is
				// gray.
				if (minId + i <= currentId)
				{
					str = JSUtil.GetGreenTxt(str);
				}
				else
				{
					str = JSUtil.GetGrayTxt(str);
				}
				effectStrs.Add(str);
			}
		}
		return effectStrs;
	}

	public String GetColorQuality(int id)
	{
		JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(id);
		// Quality 1 to 5 maps from green up to red; any other value falls back to green.
		switch (cfg.totemquality)
		{
			case 1:
				return JSUtil.s_ColorGreen;
			case 2:
				return JSUtil.s_ColorBlue;
			case 3:
				return JSUtil.s_ColorPurple;
			case 4:
				return JSUtil.s_ColorOrange;
			case 5:
				return JSUtil.s_ColorRed;
			default:
				return JSUtil.s_ColorGreen;
		}
	}

	public void UpdateResolveList()
	{
		// Rebuilds RuneResolveList from the rune items in the bag; every prop id returned must
		// appear as a relate_itemid in the armory config, or the dictionary lookup throws.
		List<PropUnit> proplist = ALDAREX.GameDataMgr.propData.GetTotem_RuneList();
		Dictionary<int, int> m_relateDic = GetRelateDic();//key为道具的id，value为对应的符文id

		// Cleared first so repeated calls do not duplicate entries; the new runes carry id and num
		// only, with level left unset.
		RuneResolveList.Clear();
		for (int i = 0; i < proplist.Count; i++)
		{
			Rune_Item item = new Rune_Item();
			item.id = m_relateDic[(int)proplist[i].id];
			item.num = (int)proplist[i].num;
			RuneResolveList.Add(item);
		}
	}

	/// <summary>
	/// 存取符文ID与道具ID的对应值
	/// </summary>
	/// <returns>key为道具id，value为对应符文id</returns>
	private Dictionary<int, int> GetRelateDic()
	{
		// Built fresh on each call; two armory rows sharing one relate_itemid would make Add
		// throw.
		Dictionary<int, int> relateDic = new Dictionary<int, int>();
		Dictionary<int, JSCTotemArmoryCfg>.Enumerator iter = CfgMgr.Instance.GetTotemArmoryCfgDic().GetEnumerator();
		while (iter.MoveNext())
		{
			relateDic.Add(iter.Current.Value.relate_itemid, iter.Current.Value.id);
		}
		iter.Dispose();
		return relateDic;
	}

	//全部图腾是否有可升级的符文      notify
	public void NotifyTotemGrowUp()
	{
		// With either list null no notification is sent at all, so the previous tip state stays as
		// it was.
		if (m_TotemList == null || m_runeList == null)
			return;
		// Stops at the first totem that can grow and sends true; false is sent only after every
		// totem fails.
		for (int i = 0; i < m_TotemList.Count; i++)
		{
			if (JudgeTotemGrowUp(m_TotemList[i]))
			{
				ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_TOTEM, true);
				return;
			}
		}
		ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_TOTEM, false);
	}

	//满足了符文提升等级的条件才可以判断图腾是否可升到下一级
	private bool JudgeTotemGrowUp(Totem_Item info)
	{
		JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(info.id);
		// Totem 12 at level 3 reads key 12004; the row is only dereferenced after the max-level
		// check, so a missing row past the top level is never read.
		JSCTotemUpgradeCfg nextRuneCfg = CfgMgr.Instance.GetTotemUpgradeCfg(info.id * 1000 + info.level + 1);//key = 1000*id+level

		//当图腾达到最大级别时不再提示
		if (info.level == cfg.max_level)
		{
			return false;
		}
		// armoryid lists the required rune ids separated by commas. A required rune that is in
		// m_runeList but below totemup_armorylv blocks the upgrade; one absent from m_runeList is
		// not checked.
		string[] needRuneIdArr = cfg.armoryid.Split(new char[] { ',' });
		bool bRuneDj = true;//default value = true
		for (int i = 0; i < needRuneIdArr.Length; i++)
		{
			for (int j = 0; j < m_runeList.Count; j++)
			{
				if (m_runeList[j].id == int.Parse(needRuneIdArr[i]) && m_runeList[j].level < nextRuneCfg.totemup_armorylv)
				{
					bRuneDj = false;
				}
			}
		}
		// After the rune gate come the costs: items 1 and 2 count only when both id and amount are
		// positive, and the third cost is checked only when its id is copper, against the player's
		// Copper.
		if (bRuneDj == false)
			return false;

		//以下情况都不能升级
		if (nextRuneCfg.itemID1 > 0 && nextRuneCfg.itemNum1 > 0
		    && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextRuneCfg.itemID1) < nextRuneCfg.itemNum1)
		{	//等级不足
			return false;
		}
		if (nextRuneCfg.itemID2 > 0 && nextRuneCfg.itemNum2 > 0
            && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextRuneCfg.itemID2) < nextRuneCfg.itemNum2)
		{	//素材不足
			return false;
		}
		if (nextRuneCfg.itemID3 == ItemData.COPPERID && ALDAREX.GameDataMgr.playerData.Copper < nextRuneCfg.itemNum3)
		{	//铜钱不足
			return false;
		}
		return true;
	}

	//全部符文可升级    notify
	public void NotifyRuneLvUp()
	{
		if (m_TotemList == null || m_runeList == null)
			return;
		// Same pattern as NotifyTotemGrowUp, but over every worn rune in m_runeList; it still
		// returns silently when m_TotemList is null.
		for (int i = 0; i < m_runeList.Count; i++)
		{
			if (JudgeRuneLevelUp(m_runeList[i]))
			{
				ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RUNE, true);
				return;
			}
		}
		ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RUNE, false);
	}
	// The totem's rune of the config's armory id at this slot, or one at level 0 (not awakened)
	// when that rune is not owned.
	public Rune_Item GetSlotRune(Totem_Item totem, int index)
	{
		// Throws when index is past the number of armoryid entries or the entry is not an integer.
		// The placeholder rune is not added to totem.runeList.
		int id = int.Parse(CfgMgr.Instance.GetTotemCfg(totem.id).armoryid.Split(',')[index]);
		return totem.runeList.Find(rune => rune.id == id) ?? new Rune_Item() { id = id };
	}

	//当前符文是否可升级
	public bool JudgeRuneLevelUp(Rune_Item info)
	{
		JSCTotemArmoryCfg cfg = CfgMgr.Instance.GetTotemArmoryCfg(info.id);
		// Rune upgrade rows use the same id times 1000 plus level keying, so rune 7 at level 2
		// reads 7003.
		JSCTotemArmoryUpgradeCfg nextCfg = CfgMgr.Instance.GetTotemArmoryUpgradeCfg(info.id * 1000 + info.level + 1);

		//当符文达到最大级别时不再提示
		if (info.level == cfg.max_level)
		{
			return false;
		}

		//以下情况都不能升级
		if (nextCfg.itemID1 == ItemData.COPPERID && ALDAREX.GameDataMgr.playerData.Copper < nextCfg.itemNum1)
		{	//铜钱不足
			return false;
		}
		// Copper sits in slot 1 here, while slots 2 and 3 are bag items skipped when their id or
		// amount is zero, the reverse of the totem cost layout.
		if (nextCfg.itemID2 > 0 && nextCfg.itemNum2 > 0
            && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextCfg.itemID2) < nextCfg.itemNum2)
		{	//等级不足
			return false;
		}
		if (nextCfg.itemID3 > 0 && nextCfg.itemNum3 > 0
            && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextCfg.itemID3) < nextCfg.itemNum3)
		{	//材料不足
			return false;
		}
		return true;
	}
	//图腾界面关于当前图腾的符文提示信息
	public bool CurNotifyTotemShow(Totem_Item totem_item)
	{
		// Works like JudgeTotemGrowUp for one totem, except the rune gate reads the totem's own
		// runeList: every rune there must reach totemup_armorylv, while JudgeTotemGrowUp reads the
		// shared m_runeList.
		JSCTotemCfg cfg = CfgMgr.Instance.GetTotemCfg(totem_item.id);
		JSCTotemUpgradeCfg nextRuneCfg = CfgMgr.Instance.GetTotemUpgradeCfg(totem_item.id * 1000 + totem_item.level + 1);//key = 1000*id+level

		string[] needRuneIdArr = cfg.armoryid.Split(new char[] { ',' });
		bool bRuneDj = true;//default value = true
		//当图腾达到最大级别时不再提示
		if (totem_item.level == cfg.max_level)
		{
			return false;
		}
		for (int i = 0; i < totem_item.runeList.Count; i++)
		{
			if (totem_item.runeList[i].level < nextRuneCfg.totemup_armorylv)
			{
				bRuneDj = false;
			}
		}
		if (bRuneDj == false)
			return false;

		//以下情况都不能升级
		if (nextRuneCfg.itemID1 > 0 && nextRuneCfg.itemNum1 > 0
		    && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextRuneCfg.itemID1) < nextRuneCfg.itemNum1)
		{	//等级不足
			return false;
		}
		if (nextRuneCfg.itemID2 > 0 && nextRuneCfg.itemNum2 > 0
            && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)nextRuneCfg.itemID2) < nextRuneCfg.itemNum2)
		{	//素材不足
			return false;
		}
		if (nextRuneCfg.itemID3 == ItemData.COPPERID && ALDAREX.GameDataMgr.playerData.Copper < nextRuneCfg.itemNum3)
		{	//铜钱不足
			return false;
		}
		return true;
	}

	//图腾界面关于符文的提示信息 ("|" 或)    
	public bool CurNotifyTotemToRuneShow(Totem_Item totem_item)
	{
		// True as soon as any rune on this totem passes JudgeRuneLevelUp; a totem with no runes
		// gives false.
		for (int i = 0; i < totem_item.runeList.Count; i++)
		{
			if (JudgeRuneLevelUp(totem_item.runeList[i]))
			{
				return true;
			}
		}
		return false;
	}

	public void Reset()
	{
		// Clears contents but keeps each list instance, so references held elsewhere stay valid
		// and see the empty lists.
		TotemList.Clear();
		m_TotemList.Clear();
		m_runeList.Clear();
		RuneResolveList.Clear();
		Resolve_Reward.Clear();
	}

}

public class RuneShopData
{
	public List<PropUnit> propHaveList;
	public int currentHaveFreeTime;
	public int CostItemId;
	public int MustGetTime;
	public int MustGetColorType;

	public RuneShopData()
	{
		propHaveList = new List<PropUnit>();
		// CostItemId and the starting free-draw count come from config entries 1192 and 1195;
		// propHaveList starts empty and the other ints keep their default of 0.
		CostItemId = CfgMgr.Instance.GetAllConfigCfg(1192).int_value;
		currentHaveFreeTime = CfgMgr.Instance.GetAllConfigCfg(1195).int_value;
	}

	//符文商店notify
	public bool CurNotifyRuneShop()
	{
		// Reads the cost item id from config again instead of using CostItemId, then compares its
		// bag count with the thresholds in entries 1193 and 1194. A free draw wins first;
		// otherwise reaching either threshold is enough, so with thresholds 1 and 10 a single item
		// already returns true.
		int itemCfgId = CfgMgr.Instance.GetAllConfigCfg(1192).int_value;
		int x1 = CfgMgr.Instance.GetAllConfigCfg(1193).int_value;
		int x2 = CfgMgr.Instance.GetAllConfigCfg(1194).int_value;
		uint count = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemCfgId);
		if (currentHaveFreeTime > 0)//有免费次数时为true
		{
			return true;
		}
		if (count >= x1 || count >= x2)//道具满足时有可购买提示
		{
			return true;
		}
		return false;
	}

	//符文商店提示      notify
	public void NotifyRuneShop()
	{
		// Same decision as CurNotifyRuneShop, published to NotifyTip_RUNESHOP; the two must change
		// together to keep the tip and the panel in step.
		int itemCfgId = CfgMgr.Instance.GetAllConfigCfg(1192).int_value;
		int x1 = CfgMgr.Instance.GetAllConfigCfg(1193).int_value;
		int x2 = CfgMgr.Instance.GetAllConfigCfg(1194).int_value;
		uint count = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)itemCfgId);
		if (currentHaveFreeTime > 0)//有免费次数时为true
		{
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RUNESHOP, true);
			return;
		}
		if (count >= x1 || count >= x2)//道具满足时有可购买提示
		{
			ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RUNESHOP, true);
			return;
		}
		ALDAREX.NotifyMgr.Notify(NotifyType.NotifyTip_RUNESHOP, false);
	}

	public void Reset()
	{
		// Only the prop list is cleared; the cost item id and free-draw count keep their values.
		propHaveList.Clear();
	}
}
