/// <summary>
/// A hero's evolve level as the server sends it (evolveLevel); it keys the evolve level exchange
/// config. A new hero starts at 1.
/// </summary>
public enum HERO_EVOLVE_LEVEL
{
	HEROQUATILY_1 = 1,
	HERO_EVOLVE_THIRD_STAR = 3,
	HERO_EVOLVE_BLACK_FIVE = 5,
	White = HEROQUATILY_1
}
