/// <summary>
/// Explicit values spaced by hundreds, and CrossBossUnion alone is implicit, following 1004 as
/// 1005.
/// </summary>
public enum TopType
{
	FightingPower = 101,
	Level = 201,
	CheckPoint = 301,
	ArenaPVP = 401,
	Union = 501,
	ProvingGrounds = 601,
	PeakTrial = 701,
	ExploreLand = 801,
	Grab = 1001,
	CrossBossPersion = 1004,
	CrossBossUnion
}
