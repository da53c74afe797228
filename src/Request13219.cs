/// <summary>
/// Message subclass carrying one uint city field, which is zero by default.
/// </summary>
public class Request13219 : Message
{
    public uint city ;
}
