/// <summary>
/// Message subclass carrying one uint cityID field, which defaults to zero.
/// </summary>
public class Request15875 : Message
{
    public uint cityID ;
}
