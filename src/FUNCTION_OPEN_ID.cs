/// <summary>
/// Function config ids of the tabs of the hero screen; the war drum is 129, the loyalty soul 133.
/// </summary>
public enum FUNCTION_OPEN_ID
{
	FOID_WUHUN_LV = 14,
	FOID_PEIYANG = 15,
	FOID_LEGION = 16,
	FOID_WAR_DRUM = 129,
	FOID_LOYALTY_SOUL = 133
}
