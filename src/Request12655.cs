/// <summary>
/// Message subclass carrying a single uint type, zero until it is assigned.
/// </summary>
public class Request12655 : Message
{
    public uint type ;
}
