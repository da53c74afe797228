/// <summary>
/// Message subclass with uint eventID and aID fields, both zero by default.
/// </summary>
public class Request13901 : Message
{
    public uint eventID ;
    public uint aID ;
}
