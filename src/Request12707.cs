/// <summary>
/// Message subclass with uint eventID, id and aID fields, each zero by default.
/// </summary>
public class Request12707 : Message
{
    public uint eventID ;
    public uint id ;
    public uint aID ;
}
