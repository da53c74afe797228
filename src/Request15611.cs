/// <summary>
/// Message subclass carrying one uint progressID field, which defaults to zero.
/// </summary>
public class Request15611 : Message
{
    public uint progressID ;
}
