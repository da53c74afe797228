/// <summary>
/// Message subclass carrying one uint worshipID field, which defaults to zero.
/// </summary>
public class Request12247 : Message
{
    public uint worshipID ;
}
