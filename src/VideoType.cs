/// <summary>
/// Values run 0 to 4 in declared order, starting at None and ending with Max at 4.
/// </summary>
public enum VideoType
{
	None = 0,
	Arena,
	Fight,
	Convey,
	Max
}
