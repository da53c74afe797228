/// <summary>
/// Message subclass carrying a single uint aID, zero until it is assigned.
/// </summary>
public class Request12705 : Message
{
    public uint aID ;
}
