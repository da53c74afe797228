
/// <summary>
/// Declares one unsigned bossID over the Message base and nothing else.
/// </summary>
public class Request16827 : Message
{
	public uint bossID;
}
