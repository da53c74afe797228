/// <summary>
/// Message subclass with uint itemID and num fields, both zero by default.
/// </summary>
public class Request14607 : Message
{
    public uint itemID ;
    public uint num ;
}
