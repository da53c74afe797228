
/// <summary>
/// Message subclass carrying a single unsigned positionID and nothing else.
/// </summary>
public class Request16543 : Message
{
	public uint positionID;
}
