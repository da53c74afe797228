/// <summary>
/// Message subclass carrying one uint vipLv field, which is zero until set.
/// </summary>
public class Request13501 : Message
{
    public uint vipLv ;
}
