/// <summary>
/// Message subclass carrying one uint customID field, which defaults to zero.
/// </summary>
public class Request12063 : Message
{
    public uint customID;
}
