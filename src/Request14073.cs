/// <summary>
/// Message subclass carrying a single uint articleID, zero until it is assigned.
/// </summary>
public class Request14073 : Message
{
    public uint articleID ;
}
