
/// <summary>
/// Message subclass whose only field is an unsigned customID value.
/// </summary>
public class Request16425 : Message
{
	public uint customID;
}
