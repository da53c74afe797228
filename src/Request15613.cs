/// <summary>
/// Message subclass carrying one uint petItemID field, which is zero until set.
/// </summary>
public class Request15613 : Message
{
    public uint petItemID ;
}
