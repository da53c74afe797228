/// <summary>
/// Message subclass carrying a single uint buffID, zero until it is assigned.
/// </summary>
public class Request13215 : Message
{
    public uint buffID ;
}
