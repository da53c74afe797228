
/// <summary>
/// endIndex is a signed int while startIndex is uint, so only endIndex can hold negatives.
/// </summary>
public class Request16613 : Message
{
	public uint teamID;
	public uint rankType;
	public uint startIndex;
	public int endIndex;
}
