/// <summary>
/// Message subclass carrying a single uint id, zero until it is assigned.
/// </summary>
public class Request15809 : Message
{
    public uint id ;
}
