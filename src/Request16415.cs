
/// <summary>
/// Message subclass carrying one unsigned state value and nothing else.
/// </summary>
public class Request16415 : Message
{
	public uint state;
}
