/// <summary>
/// Message subclass carrying one uint fundID field, which defaults to zero.
/// </summary>
public class Request12805 : Message
{
    public uint fundID ;
}
