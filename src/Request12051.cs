/// <summary>
/// Message subclass carrying one uint shopType field, which defaults to zero.
/// </summary>
public class Request12051 : Message
{
    public uint shopType ;
}
