/// <summary>
/// Message subclass carrying one uint id field, which defaults to zero.
/// </summary>
public class Request15813 : Message
{
    public uint id ;
}
