/// <summary>
/// Message subclass carrying one uint city field, which defaults to zero.
/// </summary>
public class Request13211 : Message
{
    public uint city ;

}
