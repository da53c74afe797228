
/// <summary>
/// Holds one statue option for one hero in a room: its config row, its purchase or equip state, a
/// red-point flag, and stat and percent fields that the room code fills from server data.
/// InitCfgData sets the initial state from whether the player owns the hero, UpdateRedPointState
/// recomputes isHaveRedPoint, and ResetCfgData sets the -1 sentinels.
/// </summary>
public class GoldenBodyData
{
	public int id;

	/// <summary>
	/// This is a zero-based room key (statue_type minus 1), matching the keys of
	/// HallMapData.hallMap_Dic.
	/// </summary>
	public int roonID;

	public int heroID;

	public JSCStatueCfg cfg;

	public bool isHaveRedPoint;

	public bool isOnClickRedPoint;

	public GoldenBodyState State = GoldenBodyState.Error;

	public int HeroQuality = 5;

	public int Star;

	public float Star_Per;

	public float HeroQuality_Pre;

	public int Soul;

	public float Soul_Per;

	public int WuHun;

	public float WuHun_Pre;

	public int YuanFen;

	public float YuanFen_Pre;

	public int StatueNum;

	public float StatueNum_Per;

	public float All_Pre;

	public void InitCfgData(JSCStatueCfg cfg)
	{
		this.cfg = cfg;
		id = cfg.id;
		heroID = cfg.statue_hero_id;
		// Server messages later overwrite this state.
		roonID = cfg.statue_type - 1;
		if (ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)heroID))
		{
			State = GoldenBodyState.NeedBuy;
		}
		else
		{
			State = GoldenBodyState.Lock;
		}
	}

	public void UpdateRedPointState()
	{
		isHaveRedPoint = false;
		int level = (int)ALDAREX.GameDataMgr.playerData.Level;
		// Only the enum's zero state continues, and only once the player level reaches unlock_lv;
		// otherwise the flag stays false.
		if (State != 0 || level < cfg.unlock_lv)
		{
			return;
		}
		bool canAfford = false;
		// The currency id decides the balance to check: 4000002 checks player copper, 4000026
		// checks that item's count in props, and any other id is logged and counts as
		// unaffordable.
		switch (cfg.itemid)
		{
		case 4000002:
			canAfford = ALDAREX.GameDataMgr.playerData.Copper >= cfg.num;
			break;
		case 4000026:
			canAfford = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(4000026u, 0u).num >= cfg.num;
			break;
		default:
			EDebug.LogError(EString.EFormat("暂无ID：{0}的货币", cfg.itemid));
			break;
		}
		if (canAfford)
		{
			// This needs hallMap_Dic to hold roonID and that room to hold heroID, or the indexers
			// throw. The red point shows when no statue is equipped for this hero, or when this
			// one has more att, for example 150 against an equipped 100.
			GoldenBodyData equipUnit = ALDAREX.GameDataMgr.hallMapData.GetEquipUnit(ALDAREX.GameDataMgr.hallMapData.hallMap_Dic[roonID].RoomHerosDic[heroID]);
			if (equipUnit == null)
			{
				isHaveRedPoint = true;
			}
			else if (cfg.att > equipUnit.cfg.att)
			{
				isHaveRedPoint = true;
			}
		}
	}

	public void ResetCfgData()
	{
		cfg = null;
		isHaveRedPoint = false;
		State = GoldenBodyState.Error;
		id = -1;
		roonID = -1;
		heroID = -1;
		Star = -1;
		Star_Per = -1f;
		HeroQuality = -1;
		HeroQuality_Pre = -1f;
		Soul = -1;
		Soul_Per = -1f;
		WuHun = -1;
		WuHun_Pre = -1f;
		YuanFen = -1;
		YuanFen_Pre = -1f;
		All_Pre = -1f;
	}
}
