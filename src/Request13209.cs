/// <summary>
/// Message subclass pairing a uint city with an untyped roleList object array.
/// </summary>
public class Request13209 : Message
{
    public uint city ;
    public object[] roleList;
}
