/// <summary>
/// Message subclass carrying one uint giftID field, which is zero until set.
/// </summary>
public class Request14203 : Message
{
    public uint giftID ;
}
