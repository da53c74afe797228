
/// <summary>
/// Message subclass pairing an unsigned activityID with an unsigned id.
/// </summary>
public class Request16275 : Message
{
	public uint activityID;
	public uint id;
}
