/// <summary>
/// NONE is 0, so a default value reads as NONE; HALLOWSFAIL is 1 and UNIVERSAL 2.
/// </summary>
public enum RewardPanelType
{
	NONE,
	HALLOWSFAIL,
	UNIVERSAL
}
