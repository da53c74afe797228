/*
 * Tracks one zhanhun entry's level and state against its config row and reads its upgrade rows,
 * which sit at consecutive ids from cfg.begin, with the row for level n at begin + n. The cost
 * methods add up the item counts of the rows below the current level. CanUpgrade checks the state,
 * the level cap and the held amounts of both items against the current row.
 */
using UnityEngine;

public class ZhanhunUnit
{
	public JSCHeroZhanhunCfg cfg;

	public uint id;

	public uint lv;

	public uint state;

	private float[] _pos;

	public Vector3 Pos
	{
		get
		{
			if (_pos == null)
			{
				// Parsed once from cfg.postion and cached; only its first three entries are read.
				_pos = JSUtil.GetArticle_Float(cfg.postion);
			}
			return new Vector3(_pos[0], _pos[1], _pos[2]);
		}
	}

	public ZhanhunUnit(uint id)
	{
		cfg = CfgMgr.Instance.GetHeroZhanhunCfg((int)id);
		this.id = id;
		lv = 0u;
		state = 0u;
	}

	public void Assin_lv(uint level)
	{
		lv = level;
	}

	public void Assin_state(uint state)
	{
		this.state = state;
	}

	/// <summary>
	/// Restores the level and state the constructor starts with.
	/// </summary>
	public void Reste()
	{
		lv = 0u;
		state = 0u;
	}

	public JSCHeroZhanhunUpgradeCfg GetZhanhunUpgradeCfg()
	{
		return CfgMgr.Instance.GetHeroZhanhunUpgradeCfg((int)(cfg.begin + (long)(ulong)lv));
	}

	public JSCHeroZhanhunUpgradeCfg GetNextZhanhunUpgradeCfg()
	{
		return CfgMgr.Instance.GetHeroZhanhunUpgradeCfg((int)(cfg.begin + (long)(ulong)lv + 1L));
	}

	public bool IsAttPer
	{
		get
		{
			// The decision is made from the row at begin + level_limit, the row for the capped
			// level.
			JSCHeroZhanhunUpgradeCfg topLevelRow = CfgMgr.Instance.GetHeroZhanhunUpgradeCfg(cfg.begin + cfg.level_limit);
			if (topLevelRow.value_number_per != 0)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// The item id comes from the current level's row, while the count sums item_number1 over rows
	/// begin to begin + lv - 1. For example, lv 2 adds the rows at begin and begin + 1, and lv 0
	/// gives a count of 0.
	/// </summary>
	public Items GetCostProp1Num()
	{
		uint itemId = (uint)GetZhanhunUpgradeCfg().item1;
		uint costCount = 0u;
		for (int i = 0; i < (long)(ulong)lv; i++)
		{
			JSCHeroZhanhunUpgradeCfg levelRow = CfgMgr.Instance.GetHeroZhanhunUpgradeCfg(cfg.begin + i);
			costCount += (uint)levelRow.item_number1;
		}
		return new Items(itemId, costCount);
	}

	public Items GetCostProp2Num()
	{
		uint itemId = (uint)GetZhanhunUpgradeCfg().item2;
		uint costCount = 0u;
		for (int i = 0; i < (long)(ulong)lv; i++)
		{
			JSCHeroZhanhunUpgradeCfg levelRow = CfgMgr.Instance.GetHeroZhanhunUpgradeCfg(cfg.begin + i);
			costCount += (uint)levelRow.item_number2;
		}
		return new Items(itemId, costCount);
	}

	public bool CanUpgrade()
	{
		// An entry with state 0 can never be upgraded.
		if (state == 0)
		{
			return false;
		}
		if ((long)(ulong)lv >= cfg.level_limit)
		{
			return false;
		}
		JSCHeroZhanhunUpgradeCfg zhanhunUpgradeCfg = GetZhanhunUpgradeCfg();
		if ((long)(ulong)ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)zhanhunUpgradeCfg.item2) < zhanhunUpgradeCfg.item_number2)
		{
			return false;
		}
		// Item 1, like item 2, only needs an amount equal to the cost.
		if ((long)(ulong)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)zhanhunUpgradeCfg.item1, 0u).num < zhanhunUpgradeCfg.item_number1)
		{
			return false;
		}
		return true;
	}
}
