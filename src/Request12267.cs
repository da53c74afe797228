/// <summary>
/// Message subclass with uint unionSkill and isExchange fields, both zero until assigned.
/// </summary>
public class Request12267 : Message
{
    public uint unionSkill ;
    public uint isExchange ;
}
