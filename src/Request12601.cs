/// <summary>
/// Message subclass carrying one uint type field, which is zero until set.
/// </summary>
public class Request12601 : Message
{
    public uint type ;
}
