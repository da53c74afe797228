/// <summary>
/// Shop goods of the treasure boxes, the ids their screens buy (107, 108, 116).
/// </summary>
public enum SECRET_TREASURE
{
	GODWILL_TREASURE_ONE = 107,
	GODWILL_TREASURE_TEN = 108,
	WU_SHENG_TREASURE = 116
}
