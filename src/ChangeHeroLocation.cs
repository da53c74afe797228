/// <summary>
/// Request data moving one hero to a team slot.
/// </summary>
public class ChangeHeroLocation
{
	public int heroTeam;

	public int heroLocation;

	public int heroID;
}
