/// <summary>
/// Message subclass carrying a single uint area, zero until it is assigned.
/// </summary>
public class Request15109 : Message
{
    public uint area ;
}
