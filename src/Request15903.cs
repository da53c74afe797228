/// <summary>
/// Message subclass carrying one uint totemID field, which defaults to zero.
/// </summary>
public class Request15903 : Message
{
    public uint totemID ;
}
