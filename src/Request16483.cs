
/// <summary>
/// Unsigned activityID paired with an unsigned boxID field.
/// </summary>
public class Request16483 : Message
{
	public uint activityID;
	public uint boxID;
}
