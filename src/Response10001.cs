
/// <summary>
/// Message subclass carrying one isNew value stored as uint.
/// </summary>
public class Response10001 : Message
{
	public uint isNew;
}
