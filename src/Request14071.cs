/// <summary>
/// Message subclass carrying one uint articleID field, which is zero until set.
/// </summary>
public class Request14071 : Message
{
    public uint articleID ;
}
