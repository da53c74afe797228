/// <summary>
/// An office's difficulty level, 1 to 4, which picks the frame of its cell.
/// </summary>
public enum Office_Difficult_Type
{
	ONE = 1,
	TWO = 2,
	THREE = 3,
	FOUR = 4
}
