
/// <summary>
/// Message subclass whose only field is an unsigned positionID value.
/// </summary>
public class Request16551 : Message
{
	public uint positionID;
}
