/// <summary>
/// Message subclass carrying one uint itemID field, which defaults to zero.
/// </summary>
public class Request14405 : Message
{
    public uint itemID;
}
