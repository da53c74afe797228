/// <summary>
/// Message subclass carrying one uint boxID field, which is zero until set.
/// </summary>
public class Request12249 : Message
{
    public uint boxID ;
}
