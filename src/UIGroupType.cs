/// <summary>
/// none is 0, the default; the six groups follow as 1 to 6, with right_down_hefu last.
/// </summary>
public enum UIGroupType
{
	none,
	right_up_1,
	right_up_2,
	right_down,
	left_up,
	left_down,
	right_down_hefu
}
