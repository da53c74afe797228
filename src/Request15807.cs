/// <summary>
/// Message subclass carrying one uint id field, which is zero until set.
/// </summary>
public class Request15807 : Message
{
    public uint id ;
}
