/// <summary>
/// Message subclass carrying one uint armoryID field, which is zero until set.
/// </summary>
public class Request15905 : Message
{
    public uint armoryID ;
}
