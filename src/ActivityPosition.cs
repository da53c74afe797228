/// <summary>
/// Where an activity's entrance stands on the main screen (the position column of its config).
/// </summary>
public enum ActivityPosition
{
	rightMiddle = 1,
	rightBottom,
	holiday,
	returnGifts
}
