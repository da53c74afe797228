/// <summary>
/// Message subclass with uint goodID and goodNum fields; an unset goodNum stays zero.
/// </summary>
public class Request12061 : Message
{
    public uint goodID ;
    public uint goodNum ;
}
