
/// <summary>
/// Unsigned activityID, exchangeID and times plus exchangeItemID, an untyped object array.
/// </summary>
public class Request17063 : Message
{
	public uint activityID;
	public uint exchangeID;
	public object[] exchangeItemID;
	public uint times;
}
