/// <summary>
/// Which result screen a checkpoint opens when its fight ends (the finishType column of the
/// checkpoint config); 1 is the main line, whose win opens the common win screen.
/// </summary>
public enum FinishPanelType
{
	MAIN = 1,
	ARENA,
	ROB,
	GUILD,
	FRIEND_LOSE_HERO,
	TAIXU,
	KRUUNU,
	BOSS,
	HAREM,
	FIGHTFOR,
	CAMPFIGHT,
	PROVING_GROUNDS,
	BIAOCHE,
	DAILYACTIVITY
}
