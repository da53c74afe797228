
/// <summary>
/// Message subclass pairing an unsigned itemID with an unsigned num.
/// </summary>
public class Request16383 : Message
{
	public uint itemID;
	public uint num;
}
