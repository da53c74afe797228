/// <summary>
/// Message subclass carrying one uint aid field, which is zero by default.
/// </summary>
public class Request14307 : Message
{
    public uint aid ;
}
