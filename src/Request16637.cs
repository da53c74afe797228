
/// <summary>
/// Message subclass carrying a single unsigned heroID and nothing else.
/// </summary>
public class Request16637 : Message
{
	public uint heroID;
}
