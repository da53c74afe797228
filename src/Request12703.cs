/// <summary>
/// Message subclass carrying one uint aID field, which defaults to zero.
/// </summary>
public class Request12703 : Message
{
    public uint aID ;
}
