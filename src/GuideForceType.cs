/// <summary>
/// The condition kind of a guide step, in the order GuideData checks them; none is 0.
/// </summary>
public enum GuideForceType
{
	none,
	level,
	guide,
	group,
	level_to,
	evolved
}
