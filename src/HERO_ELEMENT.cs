/// <summary>
/// A hero's element as the configs store it: none, then metal, wood, water, fire, earth. The
/// screens show metal as thunder and wood as wind.
/// </summary>
public enum HERO_ELEMENT
{
	ELEMENT_NONE = 0,
	HE_METAL = 1,
	HE_WOOD = 2,
	HE_WATER = 3,
	HE_FIRE = 4,
	HE_EARTH = 5,
	HE_ICE = 6,
	HE_THUNDER = 7,
	HE_RED = 8,
	ELEMENT_JIN = HE_METAL,
	ELEMENT_MU = HE_WOOD,
	ELEMENT_SHUI = HE_WATER,
	ELEMENT_HUO = HE_FIRE,
	ELEMENT_TU = HE_EARTH,
	WIND = HE_WOOD,
	LIGHTNING = HE_METAL,
	SEA = HE_WATER,
	FIRE = HE_FIRE
}
