/*
 * Holds one hero skill's id, level and state, looks up its skill config at construction, and
 * builds the skill's description text. SkillDescribe picks an upgrade row through GetUpgradeCfg
 * and the matching awaken row from the owning hero's data. It then collects the non-zero values in
 * a fixed order and substitutes them into the numbered placeholders of the config description,
 * using GetAttValue to format the four attribute slots. Skill types that are not upgradable skip
 * all of this and return the config text unchanged.
 */
using System.Collections.Generic;

public class SkillData
{
	public uint id
	{
		get;
		private set;
	}

	/// <summary>
	/// SkillDescribe uses this to find the owning hero unit for its awaken bonuses.
	/// </summary>
	public uint heroId;

	public uint level;

	public uint state;

	public JSCSkillCfg cfg;

	public SkillData(uint heroId, uint id)
	{
		cfg = CfgMgr.Instance.GetSkillCfg((int)id);
		this.heroId = heroId;
		this.id = id;
		level = 0u;
		// Types 0, 1, 4 and 5 start with state 0 and every other type with 1; type 4 is included
		// here although IsUpgrade leaves it out.
		bool flag = cfg.type == 1 || cfg.type == 5 || (cfg.type == 0 || cfg.type == 4);
		state = (uint)(flag ? 0 : 1);
	}

	/// <summary>
	/// Upgrade rows for a skill sit at consecutive ids from cfg.upgrade_begin, with level 1 at
	/// upgrade_begin itself, so upgrade_begin 500 and level 3 give row 502. A level of 0 means the
	/// current level, and if that is also 0 the first row is used. If no row exists it logs an
	/// error and returns null; upgrade_end appears only in that message.
	/// </summary>
	public JSCSkillUpgradeCfg GetUpgradeCfg(int level = 0)
	{
		int upgradeLevel = level;
		if (upgradeLevel == 0)
		{
			upgradeLevel = (int)this.level;
		}
		int index = 0;
		index = ((upgradeLevel != 0) ? (cfg.upgrade_begin + upgradeLevel - 1) : cfg.upgrade_begin);
		JSCSkillUpgradeCfg upgradeCfg = CfgMgr.Instance.GetSkillUpgradeCfg(index);
		if (upgradeCfg != null)
		{
			return upgradeCfg;
		}
		EDebug.LogError(EString.EFormat("在ID{0}--{1}找不到ID{2}、Level{3}的技能升级信息", cfg.upgrade_begin, cfg.upgrade_end, id, upgradeLevel), false);
		return null;
	}

	/// <summary>
	/// Only types 0, 1 and 5 have per-level upgrade data.
	/// </summary>
	public bool IsUpgrade
	{
		get
		{
			return cfg.type == 0 || cfg.type == 1 || cfg.type == 5;
		}
	}

	/// <summary>
	/// SkillDescribe maps level 0 to 1, so this describes the first upgrade row.
	/// </summary>
	public string InitSkillDescribe()
	{
		return SkillDescribe(0u);
	}

	public string SkillDescribe()
	{
		return SkillDescribe(level);
	}

	public string SkillDescribe(uint level)
	{
		if (!IsUpgrade)
		{
			return cfg.SkillDes;
		}
		// Level 0 becomes 1 so that a skill that was never upgraded still shows the numbers from
		// the first row.
		level = ((level != 0) ? level : 1u);
		JSCSkillUpgradeCfg upgradeCfg = GetUpgradeCfg((int)level);
		// The awaken row's values are added to most of the base values below; cd and the four
		// attribute slots come from upgradeCfg alone.
		JSCSkillUpgradeCfg awakenUpSkillCfg = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId).GetAwakenUpSkillCfg((int)id);
		// The order of the additions decides which value fills {0}, {1} and so on. A field is
		// added only when the base row's value is non-zero, so a zero field moves every later
		// value down one index. For example, if damage_add_text is 0 and damage_add_text1 is 30,
		// then 30 plus the awaken value fills {0}.
		List<string> placeholderValues = new List<string>();
		if (upgradeCfg.damage_add_text != 0)
		{
			placeholderValues.Add(JSUtil.GetPercentValue(upgradeCfg.damage_add_text + awakenUpSkillCfg.damage_add_text, 100, 2));
		}
		if (upgradeCfg.damage_add_text1 != 0)
		{
			placeholderValues.Add((upgradeCfg.damage_add_text1 + awakenUpSkillCfg.damage_add_text1).ToString());
		}
		// ratio_add and cd are shown only when the row's matching des flag is set as well.
		if (upgradeCfg.des_ratio && upgradeCfg.ratio_add != 0)
		{
			placeholderValues.Add((upgradeCfg.ratio_add + awakenUpSkillCfg.ratio_add).ToString());
		}
		if (upgradeCfg.des_cd && upgradeCfg.cd != 0f)
		{
			placeholderValues.Add(upgradeCfg.cd.ToString());
		}
		string attValue = GetAttValue(1, upgradeCfg);
		if (!string.IsNullOrEmpty(attValue))
		{
			placeholderValues.Add(attValue);
		}
		string attValue2 = GetAttValue(2, upgradeCfg);
		if (!string.IsNullOrEmpty(attValue2))
		{
			placeholderValues.Add(attValue2);
		}
		string attValue3 = GetAttValue(3, upgradeCfg);
		if (!string.IsNullOrEmpty(attValue3))
		{
			placeholderValues.Add(attValue3);
		}
		string attValue4 = GetAttValue(4, upgradeCfg);
		if (!string.IsNullOrEmpty(attValue4))
		{
			placeholderValues.Add(attValue4);
		}
		if (upgradeCfg.buff_per != 0)
		{
			placeholderValues.Add(JSUtil.GetPercentValue(upgradeCfg.buff_per + awakenUpSkillCfg.buff_per, 100, 2));
		}
		if (upgradeCfg.buff_value != 0)
		{
			placeholderValues.Add((upgradeCfg.buff_value + awakenUpSkillCfg.buff_value).ToString());
		}
		if (upgradeCfg.buff_per1 != 0)
		{
			placeholderValues.Add(JSUtil.GetPercentValue(upgradeCfg.buff_per1 + awakenUpSkillCfg.buff_per1, 100, 2));
		}
		if (upgradeCfg.buff_value1 != 0)
		{
			placeholderValues.Add((upgradeCfg.buff_value1 + awakenUpSkillCfg.buff_value1).ToString());
		}
		if (upgradeCfg.buff_per2 != 0)
		{
			placeholderValues.Add(JSUtil.GetPercentValue(upgradeCfg.buff_per2 + awakenUpSkillCfg.buff_per2, 100, 2));
		}
		if (upgradeCfg.buff_value2 != 0)
		{
			placeholderValues.Add((upgradeCfg.buff_value2 + awakenUpSkillCfg.buff_value2).ToString());
		}
		string description = cfg.SkillDes;
		// Any exception during substitution is logged as a warning with the skill id, and the text
		// as replaced so far is returned.
		try
		{
			// Placeholders beyond placeholderValues.Count are left as they are in the description.
			for (int i = 0; i < placeholderValues.Count; i++)
			{
				description = description.Replace("{" + i + "}", EString.EFormat("{0}", placeholderValues[i]));
			}
		}
		catch (System.Exception)
		{
			EDebug.LogWarning(EString.EFormat("技能描述预留与技能升级表属性数据不匹配，技能ID：{0}", cfg.id), false);
		}
		return description;
	}

	/// <summary>
	/// Formats attribute slot attKey (1 to 4) of the row. A non-zero flat amount is passed through
	/// GetPercentValue for damage_bonus or damage_reduce and printed as an integer otherwise. The
	/// result is an empty string when both values are 0 or attKey is outside 1 to 4, and
	/// SkillDescribe then skips the slot.
	/// </summary>
	public string GetAttValue(int attKey, JSCSkillUpgradeCfg upCfg)
	{
		string attValue = "";
		switch (attKey)
		{
		case 1:
			if (upCfg.att_add_num1 != 0)
			{
				if (upCfg.att_add1 == "damage_bonus" || upCfg.att_add1 == "damage_reduce")
				{
					attValue = JSUtil.GetPercentValue(upCfg.att_add_num1, 100, 2);
				}
				else
				{
					attValue = upCfg.att_add_num1.ToString();
				}
			}
			// This is checked after the flat amount, so when both are set the att_add_per value
			// replaces it.
			if (upCfg.att_add_per1 != 0)
			{
				attValue = JSUtil.GetPercentValue(upCfg.att_add_per1, 100, 2);
			}
			break;
		case 2:
			if (upCfg.att_add_num2 != 0)
			{
				if (upCfg.att_add2 == "damage_bonus" || upCfg.att_add2 == "damage_reduce")
				{
					attValue = JSUtil.GetPercentValue(upCfg.att_add_num2, 100, 2);
				}
				else
				{
					attValue = upCfg.att_add_num2.ToString();
				}
			}
			if (upCfg.att_add_per2 != 0)
			{
				attValue = JSUtil.GetPercentValue(upCfg.att_add_per2, 100, 2);
			}
			break;
		case 3:
			if (upCfg.att_add_num3 != 0)
			{
				if (upCfg.att_add3 == "damage_bonus" || upCfg.att_add3 == "damage_reduce")
				{
					attValue = JSUtil.GetPercentValue(upCfg.att_add_num3, 100, 2);
				}
				else
				{
					attValue = upCfg.att_add_num3.ToString();
				}
			}
			if (upCfg.att_add_per3 != 0)
			{
				attValue = JSUtil.GetPercentValue(upCfg.att_add_per3, 100, 2);
			}
			break;
		case 4:
			if (upCfg.att_add_num4 != 0)
			{
				if (upCfg.att_add4 == "damage_bonus" || upCfg.att_add4 == "damage_reduce")
				{
					attValue = JSUtil.GetPercentValue(upCfg.att_add_num4, 100, 2);
				}
				else
				{
					attValue = upCfg.att_add_num4.ToString();
				}
			}
			if (upCfg.att_add_per4 != 0)
			{
				attValue = JSUtil.GetPercentValue(upCfg.att_add_per4, 100, 2);
			}
			break;
		}
		return attValue;
	}
}
