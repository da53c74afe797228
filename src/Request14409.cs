/// <summary>
/// Message subclass carrying one uint grade field, which is zero until set.
/// </summary>
public class Request14409 : Message
{
    public uint grade ;
}
