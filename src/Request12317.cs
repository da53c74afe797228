/// <summary>
/// Message subclass carrying one uint roleID field, which defaults to zero.
/// </summary>
public class Request12317 : Message
{
    public uint roleID ;
}
