
/// <summary>
/// Message subclass carrying a single unsigned mapID and nothing else.
/// </summary>
public class Request16853 : Message
{
	public uint mapID;
}
