/// <summary>
/// Message subclass carrying one uint curPage field, which defaults to zero.
/// </summary>
public class Request12183 : Message
{
    public uint curPage ;
}
