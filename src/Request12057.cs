/// <summary>
/// Message subclass carrying one uint goodID field, which defaults to zero.
/// </summary>
public class Request12057 : Message
{
    public uint goodID ;
}
