/// <summary>
/// Message subclass carrying one uint level field, which defaults to zero.
/// </summary>
public class Request12027 : Message
{
    public uint level ;
}
