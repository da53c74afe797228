
/// <summary>
/// Message subclass carrying a single unsigned num and no other fields.
/// </summary>
public class Request16411 : Message
{
	public uint num;
}
