/// <summary>
/// Message subclass carrying a single uint city, zero until it is assigned.
/// </summary>
public class Request13227 : Message
{
    public uint city ;
}
