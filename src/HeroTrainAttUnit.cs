/// <summary>
/// Holds four attribute values and an isUpPower flag fixed at construction, plus a selection flag
/// that Selete sets and cancel clears. The setters are protected, so only this class or subclasses
/// can change the values afterwards.
/// </summary>
public class HeroTrainAttUnit
{
	public bool isSelete
	{
		get;
		protected set;
	}

	public bool isUpPower
	{
		get;
		protected set;
	}

	public int py_attack
	{
		get;
		protected set;
	}

	public int py_phy_def
	{
		get;
		protected set;
	}

	public int py_mag_def
	{
		get;
		protected set;
	}

	public int py_hp
	{
		get;
		protected set;
	}

	public HeroTrainAttUnit(int attack, int hp, int def_phy, int def_mag, bool isUpPower)
	{
		isSelete = false;
		this.isUpPower = isUpPower;
		py_attack = attack;
		py_hp = hp;
		py_mag_def = def_mag;
		py_phy_def = def_phy;
	}

	public void Selete()
	{
		isSelete = true;
	}

	public void cancel()
	{
		isSelete = false;
	}
}
