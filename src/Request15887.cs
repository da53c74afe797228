/// <summary>
/// Message subclass carrying a single uint cityID, zero until it is assigned.
/// </summary>
public class Request15887 : Message
{
    public uint cityID ;
}
