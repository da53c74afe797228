/// <summary>
/// Message subclass carrying a single uint mapID, which is zero until it is assigned.
/// </summary>
public class Request12005 : Message
{
    public uint mapID ;
}
