
/// <summary>
/// Message subclass carrying a single unsigned lv and nothing else.
/// </summary>
public class Response10085 : Message
{
	public uint lv;
}
