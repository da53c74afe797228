
/// <summary>
/// Message subclass holding a single unsigned positionID field.
/// </summary>
public class Request16557 : Message
{
	public uint positionID;
}
