/// <summary>
/// Message subclass carrying one uint color field, which defaults to zero.
/// </summary>
public class Request13803 : Message
{
    public uint color ;
}
