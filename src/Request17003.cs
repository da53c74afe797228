
/// <summary>
/// Message subclass carrying one unsigned exchangeID and nothing else.
/// </summary>
public class Request17003 : Message
{
	public uint exchangeID;
}
