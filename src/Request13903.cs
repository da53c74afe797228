/// <summary>
/// Message subclass with uint eventID, id, aID and times fields, each zero until set.
/// </summary>
public class Request13903 : Message
{
    public uint eventID ;
    public uint id ;
    public uint aID ;
    public uint times ;
}
