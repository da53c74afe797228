/// <summary>
/// Message subclass with uint nation and city fields, both zero by default.
/// </summary>
public class Request13207 : Message
{
    public uint nation ;
    public uint city ;
}
