/// <summary>
/// Message subclass carrying one uint luckyID field, which defaults to zero.
/// </summary>
public class Request12229 : Message
{
    public uint luckyID ;
}
