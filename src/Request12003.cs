/// <summary>
/// Message subclass with three uint fields, difficulty, mapID and groupID, each starting at zero.
/// </summary>
public class Request12003 : Message
{
    public uint difficulty ;
    public uint mapID ;
    public uint groupID ;
}
