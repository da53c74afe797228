/// <summary>
/// One hero slot on a city. Reset zeroes every number and empties the name, marking the slot
/// vacant.
/// </summary>
public class HeroMapUnit
{
	public int heroID;

	public string name;

	public int power;

	public int lv;

	public int starLevel;

	public int evolveLevel;

	public int awakeLv;

	public int belongCity;

	public int location;

	public int godStarLv;

	public void Reset()
	{
		heroID = 0;
		name = "";
		power = 0;
		lv = 0;
		starLevel = 0;
		evolveLevel = 0;
		awakeLv = 0;
		belongCity = 0;
		location = 0;
		godStarLv = 0;
	}
}
