/// <summary>
/// Message subclass with uint cityID and extendType fields, both zero by default.
/// </summary>
public class Request15885 : Message
{
    public uint cityID ;
    public uint extendType ;
}
