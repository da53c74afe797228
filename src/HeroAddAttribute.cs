/// <summary>
/// Plain data record pairing a name with integer attribute values.
/// </summary>
public class HeroAddAttribute
{
	public string name;

	public int power;

	public int attack;

	public int phy_def;

	public int mag_def;

	public int hp;

	public int damage_bonus;

	public int damage_reduce;

	public int quatily;
}
