/// <summary>
/// Message subclass carrying one uint roleID field, which defaults to zero.
/// </summary>
public class Request14111 : Message
{
    public uint roleID ;
}
