
/// <summary>
/// Declares a single unsigned activityID field over the Message base.
/// </summary>
public class Request16489 : Message
{
	public uint activityID;
}
