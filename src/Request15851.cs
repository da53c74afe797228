/// <summary>
/// Message subclass pairing a uint type with a string content that starts null.
/// </summary>
public class Request15851 : Message
{
    public uint type ;
    public string content ;
}
