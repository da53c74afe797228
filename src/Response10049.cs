
/// <summary>
/// Message subclass carrying a single unsigned times and nothing else.
/// </summary>
public class Response10049 : Message
{
	public uint times;
}
