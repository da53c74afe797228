
/// <summary>
/// Unsigned activityID paired with an unsigned goldNum amount.
/// </summary>
public class Request17313 : Message
{
	public uint activityID;
	public uint goldNum;
}
