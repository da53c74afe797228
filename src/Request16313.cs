
/// <summary>
/// Declares one unsigned roleID and nothing more over the Message base.
/// </summary>
public class Request16313 : Message
{
	public uint roleID;
}
