/// <summary>
/// Message subclass carrying one uint buffID field, which is zero until set.
/// </summary>
public class Request13213 : Message
{
    public uint buffID ;
}
