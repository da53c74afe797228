
/// <summary>
/// Pairs an unsigned activityID with an unsigned flushStatus value.
/// </summary>
public class Request16341 : Message
{
	public uint activityID;
	public uint flushStatus;
}
