/// <summary>
/// Message subclass carrying one uint gainType field, which defaults to zero.
/// </summary>
public class Request15623 : Message
{
    public uint gainType ;
}
