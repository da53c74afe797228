/// <summary>
/// Where an activity's entrance stands (the position column of its config): 1 and 2 are tabs of the
/// activities screen, 1 with a main-screen button; 3 is a main-screen button of its own alone
/// (ActivityUnit.isShowInMainFace takes 1 and 3); the others are tabs of the screens named.
/// </summary>
public enum ActivityPosition
{
	rightMiddle = 1,
	rightBottom,
	returnGifts = 4,
	holiday
}
