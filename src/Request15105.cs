/// <summary>
/// Message subclass carrying one uint area field, which defaults to zero.
/// </summary>
public class Request15105 : Message
{
    public uint area ;
}
