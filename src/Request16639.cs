
/// <summary>
/// Declares only an unsigned heroID field over the Message base.
/// </summary>
public class Request16639 : Message
{
	public uint heroID;
}
