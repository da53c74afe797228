/// <summary>
/// Ids of the UI text strings that the helper, suggestion, friend boss and gift screens show; they
/// stand apart from the ids that the code passes by number (1 to 11 among them).
/// </summary>
public enum UITxt
{
	BOSS_ITEM_LV = 900001,
	BOSS_ITEM_PERIOD_OF_VALIDITY,
	BOSS_REWARD_FAST,
	GAMEHELPER_FAQ_LIBRARY,
	GAMEHELPER_PRAISE,
	GAMEHELPER_PRAISED,
	GAMESUGGEST_BUGEXPLAIN,
	GAMESUGGEST_GAMESENDOK,
	GAMESUGGEST_GAMESUGGEST,
	GAMESUGGEST_SUGGESTNOEMPTY,
	GIVEAWAYSSS_EXCHANGE,
	GIVEAWAYSSS_UNFINISHED
}
