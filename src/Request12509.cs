/// <summary>
/// Message subclass carrying one uint index field, which defaults to zero.
/// </summary>
public class Request12509 : Message
{
    public uint index ;
}
