/// <summary>
/// Message subclass carrying one uint roleID field, which defaults to zero.
/// </summary>
public class Request12301 : Message
{
    public uint roleID;
}
