
/// <summary>
/// Message subclass pairing an unsigned activityID with an unsigned boxID.
/// </summary>
public class Request16255 : Message
{
	public uint activityID;
	public uint boxID;
}
