/// <summary>
/// One union's prosperity score and rank entry.
/// </summary>
public class CityGuildRankUnit
{
	public int unionID;

	public string unionName;

	public int prosperity;

	public int rank;
}
