/// <summary>
/// Message subclass carrying one uint heroID field, which is zero until set.
/// </summary>
public class Request14041 : Message
{
    public uint heroID ;
}
