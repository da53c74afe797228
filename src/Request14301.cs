/// <summary>
/// Message subclass carrying one uint aid field, which defaults to zero.
/// </summary>
public class Request14301 : Message
{
    public uint aid ;
}
