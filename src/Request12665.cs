/// <summary>
/// Message subclass carrying a single uint vipLv, zero until it is assigned.
/// </summary>
public class Request12665 : Message
{
    public uint vipLv ;
}
