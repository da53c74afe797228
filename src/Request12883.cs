/// <summary>
/// Message subclass carrying one uint answer field, which defaults to zero.
/// </summary>
public class Request12883 : Message
{
    public uint answer ;
}
