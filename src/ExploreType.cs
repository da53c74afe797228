/// <summary>
/// The event type of an explore cell as the server sends it: below 1 an unrevealed cell, 1 to 12
/// the fights opened through the info screen, 15 the thief, 999 the boss.
/// </summary>
public enum ExploreType
{
	EXPLORE_TYPE_KONGXIAN = 1,
	EXPLORE_TYPE_WULIN = 12,
	EXPLORE_TYPE_SANWANWANG = 13,
	EXPLORE_TYPE_BAOXIANGWANG = 14,
	EXPLORE_TYPE_THIEF = 15,
	EXPLORE_TYPE_BOSS = 999
}
