/// <summary>
/// Message subclass carrying one uint id field, which is zero until set.
/// </summary>
public class Request12674 : Message
{
    public uint id ;
}
