/// <summary>
/// Message subclass carrying a single uint buffId, which is zero until it is assigned.
/// </summary>
public class Request12007 : Message
{
    public uint buffId ;
}
