/*
 * Holds one city on the cross-server big map: its owner, union, config row, buffs and a fixed set
 * of hero slots. Occupation time is counted from robTime against the server clock, and the income,
 * loot and flower figures are all derived from that time and the config's cityreward. InitHero
 * must run before ResetHero, SetPower, UpdateData or GetHeroMapArr, since they all read
 * heroMapArr. GetBuffAdd feeds the same buff fraction into both snatch formulas.
 */
using System.Collections.Generic;
using UnityEngine;

public class BigMapCityUnit
{
	public List<CrossCityBuffUnit> buffList = new List<CrossCityBuffUnit>();

	public int seasonID;

	public int groupID;

	public int serverID;

	public int cityID;

	public int roleID;

	public string roleName;

	public int unionID;

	public string unionName;

	public int extendType;

	public int currentExtendType;

	public HeroMapUnit[] heroMapArr;

	public int robTime;

	public string headIcon;

	public int lv;

	public uint uheadIcon;

	public uint uheadIconFrame;

	public uint fog;

	public int power;

	public int index;

	public JSCCrossCityCfg cfg;

	public int cityType;

	public int cityReward;

	public string cityName;

	public int LootExtraEarnings;

	public bool isShow;

	public int flowerOutputHours;

	/// <summary>
	/// True when the owning role is the local player.
	/// </summary>
	public bool isSelfCity => roleID == ALDAREX.GameDataMgr.playerData.ID;

	/// <summary>
	/// Seconds since robTime; 0 when robTime is unset or the server clock is still before it, so it
	/// is never negative.
	/// </summary>
	public int occupyTime
	{
		get
		{
			if (robTime == 0)
			{
				return 0;
			}
			if (!(ZMG.TimeMgr.serverTime >= robTime))
			{
				return 0;
			}
			return (int)(ZMG.TimeMgr.serverTime - robTime);
		}
	}

	/// <summary>
	/// Reaches 1.0 when occupyTime is 43200 and keeps growing past it; nothing clamps it.
	/// </summary>
	public float occupyTimePer => occupyTime * 1f / 43200f;

	public string occupyTimeStr => JSUtil.FormatStrTime(occupyTime);

	public int expectedEarnings => 48 * cfg.cityreward;

	/// <summary>
	/// Integer division counts whole 900-second blocks first, e.g. occupyTime 1799 gives 1 block,
	/// so 1 * cityreward.
	/// </summary>
	public int ProsperityIncome => occupyTime / 900 * cfg.cityreward;

	/// <summary>
	/// Half the prosperity income plus a buff share plus the flat extra, truncated; e.g. income
	/// 100, buff 0.2, extra 5 gives 50 + 20 + 5 = 75.
	/// </summary>
	public int LootEarnings => (int)(ProsperityIncome / 2f + ProsperityIncome * GetBuffAdd() + LootExtraEarnings);

	/// <summary>
	/// Counts whole 3600-second blocks, e.g. 7199 seconds gives 1 * flowerOutputHours.
	/// </summary>
	public int FlowersNowInCome => occupyTime / 3600 * flowerOutputHours;

	public int FlowersSnatchIncome => (int)(FlowersNowInCome / 2f + FlowersNowInCome * GetBuffAdd());

	/// <summary>
	/// extendType 0, 1 and 2 map to config keys 1175, 1176 and 1177; any other value costs 0.
	/// </summary>
	public int AdjustCost
	{
		get
		{
			int result = 0;
			if (extendType + 1 == 1)
			{
				result = CfgMgr.Instance.GetAllConfigCfg(1175).int_value;
			}
			else if (extendType + 1 == 2)
			{
				result = CfgMgr.Instance.GetAllConfigCfg(1176).int_value;
			}
			else if (extendType + 1 == 3)
			{
				result = CfgMgr.Instance.GetAllConfigCfg(1177).int_value;
			}
			return result;
		}
	}

	/// <summary>
	/// Uses the same extendType mapping as AdjustCost; any other value falls to a separate string
	/// with no cost in it.
	/// </summary>
	public string AdjustCostStr
	{
		get
		{
			string result = "";
			if (extendType + 1 == 1)
			{
				result = JSUtil.FormatUIString(40941, JSUtil.FormatUIString(40931), AdjustCost);
			}
			else if (extendType + 1 == 2)
			{
				result = JSUtil.FormatUIString(40941, JSUtil.FormatUIString(40932), AdjustCost);
			}
			else if (extendType + 1 == 3)
			{
				result = JSUtil.FormatUIString(40941, JSUtil.FormatUIString(40933), AdjustCost);
			}
			else
			{
				result = JSUtil.FormatUIString(40947);
			}
			return result;
		}
	}

	public Vector3 GetPosition()
	{
		// The y coordinate is shifted down 100 from the config position.
		return new Vector3(cfg.city_x, cfg.city_y - 100, 0f);
	}

	public void InitHero()
	{
		// Builds 12 fresh slots, each reset to the empty state.
		heroMapArr = new HeroMapUnit[12];
		for (int i = 0; i < heroMapArr.Length; i++)
		{
			heroMapArr[i] = new HeroMapUnit();
			heroMapArr[i].Reset();
		}
	}

	/// <summary>
	/// Clears slot contents but keeps the same slot objects, and also empties buffList.
	/// </summary>
	public void ResetHero()
	{
		for (int i = 0; i < heroMapArr.Length; i++)
		{
			heroMapArr[i].Reset();
		}
		buffList.Clear();
	}

	public void UpdateData()
	{
		SetPower();
	}

	/// <summary>
	/// Recomputes power from scratch as the sum of every slot's power, so it must be called again
	/// after slots change.
	/// </summary>
	public void SetPower()
	{
		power = 0;
		for (int i = 0; i < heroMapArr.Length; i++)
		{
			power += heroMapArr[i].power;
		}
	}

	/// <summary>
	/// Field-by-field copy into new objects, so callers can edit the result without touching this
	/// city's slots.
	/// </summary>
	public HeroMapUnit[] GetHeroMapArr()
	{
		HeroMapUnit[] heroUnits = new HeroMapUnit[heroMapArr.Length];
		for (int i = 0; i < heroMapArr.Length; i++)
		{
			heroUnits[i] = new HeroMapUnit();
			heroUnits[i].heroID = heroMapArr[i].heroID;
			heroUnits[i].name = heroMapArr[i].name;
			heroUnits[i].power = heroMapArr[i].power;
			heroUnits[i].lv = heroMapArr[i].lv;
			heroUnits[i].starLevel = heroMapArr[i].starLevel;
			heroUnits[i].evolveLevel = heroMapArr[i].evolveLevel;
			heroUnits[i].awakeLv = heroMapArr[i].awakeLv;
			heroUnits[i].belongCity = heroMapArr[i].belongCity;
			heroUnits[i].location = heroMapArr[i].location;
			heroUnits[i].godStarLv = heroMapArr[i].godStarLv;
		}
		return heroUnits;
	}

	public string GetOccupyTimeInfo()
	{
		return EString.EFormat("{0}  {1}", cityName, occupyTimeStr);
	}

	/// <summary>
	/// Buff value for key 3 from the cross-city war data, used as a fractional multiplier in the
	/// loot formulas.
	/// </summary>
	private float GetBuffAdd()
	{
		float ourBuffAddValue = ALDAREX.GameDataMgr.crossCityWarData.GetOurBuffAddValue(3);
		return ourBuffAddValue;
	}
}
