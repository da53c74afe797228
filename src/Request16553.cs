
/// <summary>
/// Declares one unsigned positionID over the Message base and nothing else.
/// </summary>
public class Request16553 : Message
{
	public uint positionID;
}
