
/// <summary>
/// Message subclass carrying a single unsigned roleID and nothing else.
/// </summary>
public class Request16437 : Message
{
	public uint roleID;
}
