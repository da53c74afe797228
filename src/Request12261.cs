/// <summary>
/// Message subclass pairing a string chatID with a uint type that defaults to zero.
/// </summary>
public class Request12261 : Message
{
    public string chatID ;
    public uint type ;
}
