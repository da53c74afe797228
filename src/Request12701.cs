/// <summary>
/// Message subclass with uint eventID and aID fields, both zero until assigned.
/// </summary>
public class Request12701 : Message
{
    public uint eventID ;
    public uint aID ;
}
