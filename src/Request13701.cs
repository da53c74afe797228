/// <summary>
/// Message subclass carrying a single uint index, zero until it is assigned.
/// </summary>
public class Request13701 : Message
{
    public uint index ;
}
