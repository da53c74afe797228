/// <summary>
/// Intelligence levels of a hero; from HI_POWER (19) a hero can awaken.
/// </summary>
public enum HERO_INTELLIGENCE
{
	HI_POWER = 19
}
