
/// <summary>
/// goldNum is a signed int here, beside unsigned activityID and day fields.
/// </summary>
public class Request17043 : Message
{
	public uint activityID;
	public int goldNum;
	public uint day;
}
