/// <summary>
/// NONE is 0, the default, and Level1 through Level4 follow as 1 to 4.
/// </summary>
public enum RecommendTeamType
{
	NONE = 0,
	Level1,
	Level2,
	Level3,
	Level4
}
