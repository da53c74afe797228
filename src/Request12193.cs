/// <summary>
/// Message subclass carrying a single uint unionID, zero until it is assigned.
/// </summary>
public class Request12193 : Message
{
    public uint unionID ;
}
