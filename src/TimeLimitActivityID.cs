/// <summary>
/// NONE is 0; the rest jump to 15 and run on to ACTIVE_ID_18 at 18.
/// </summary>
public enum TimeLimitActivityID
{
	NONE,
	ACTIVE_ID_15 = 15,
	ACTIVE_ID_16,
	ACTIVE_ID_17,
	ACTIVE_ID_18
}
