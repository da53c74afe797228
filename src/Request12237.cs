/// <summary>
/// Message subclass carrying one uint moneyType field, which defaults to zero.
/// </summary>
public class Request12237 : Message
{
    public uint moneyType ;
}
