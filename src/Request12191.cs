/// <summary>
/// Message subclass carrying one uint unionID field, which defaults to zero.
/// </summary>
public class Request12191 : Message
{
    public uint unionID ;
}
