
/// <summary>
/// Message subclass carrying a single unsigned handBookID and nothing else.
/// </summary>
public class Request16353 : Message
{
	public uint handBookID;
}
