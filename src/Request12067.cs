/// <summary>
/// Message subclass with uint itemID and itemNum fields, both zero by default.
/// </summary>
public class Request12067 : Message
{
    public uint itemID;
    public uint itemNum;
}
