/// <summary>
/// Message subclass pairing a uint isSweep flag with an untyped buffIDs object array.
/// </summary>
public class Request12031 : Message
{
    public uint isSweep ;
    public object[] buffIDs;
}
