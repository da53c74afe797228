/// <summary>
/// Message subclass carrying one uint type field, which defaults to zero.
/// </summary>
public class Request12653 : Message
{
    public uint type ;
}
