/// <summary>
/// Message subclass carrying one uint cityID field, which is zero until set.
/// </summary>
public class Request15891 : Message
{
    public uint cityID ;
}
