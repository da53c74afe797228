/// <summary>
/// Which screen opened another player's info (PlayerData.PlayerInformation), so that LevelDate
/// returns to it: 6 the checkpoint board (top 301), 7 the arena board (401), 10 the explore board (801).
/// </summary>
public enum PLAYER_INFO_ENUM
{
	CHAPTER = 6,
	ARENA = 7,
	EXPLORE = 10
}
