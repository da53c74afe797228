
/// <summary>
/// Three unsigned fields: activityID, exchangeID and num, none range-checked.
/// </summary>
public class Request16953 : Message
{
	public uint activityID;
	public uint exchangeID;
	public uint num;
}
