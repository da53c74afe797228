/// <summary>
/// Message subclass carrying a single uint roleID, zero until it is assigned.
/// </summary>
public class Request12305 : Message
{
    public uint roleID ;
}
