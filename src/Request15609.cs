/// <summary>
/// Message subclass with uint gainType and costType fields, both zero by default.
/// </summary>
public class Request15609 : Message
{
    public uint gainType ;
    public uint costType ;
}
