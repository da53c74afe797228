/// <summary>
/// Message subclass with uint groupID and level fields, both zero until assigned.
/// </summary>
public class Request12021 : Message
{
    public uint groupID ;
    public uint level ;
}
