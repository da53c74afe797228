/// <summary>
/// Message subclass carrying one uint heroID field, which defaults to zero.
/// </summary>
public class Request16101 : Message
{
    public uint heroID ;
}
