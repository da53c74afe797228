/// <summary>
/// Message subclass carrying one uint roleID field, which is zero until set.
/// </summary>
public class Request12313 : Message
{
    public uint roleID ;
}
