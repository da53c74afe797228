/// <summary>
/// Message subclass carrying a single uint nation, zero until it is assigned.
/// </summary>
public class Request13203 : Message
{
    public uint nation ;
}
