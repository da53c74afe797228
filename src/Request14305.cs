/// <summary>
/// Message subclass carrying one uint aid field, which is zero until set.
/// </summary>
public class Request14305 : Message
{
    public uint aid ;
}
