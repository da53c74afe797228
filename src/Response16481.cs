/// <summary>
/// Holds one itemID and itemNum pair and one giftID and giftNum pair.
/// </summary>
public class Response16481 : Message
{
	public uint itemID;
	public uint itemNum;
	public uint giftID;
	public uint giftNum;
}
