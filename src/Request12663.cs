/// <summary>
/// Message subclass carrying one uint vipLv field, which defaults to zero.
/// </summary>
public class Request12663 : Message
{
    public uint vipLv ;
}
