
/// <summary>
/// Message subclass whose only field is an unsigned teamID value.
/// </summary>
public class Request16615 : Message
{
	public uint teamID;
}
