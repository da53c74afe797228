/// <summary>
/// Message subclass with uint nation and officeType fields, both zero until assigned.
/// </summary>
public class Request13103 : Message
{
    public uint nation ;
    public uint officeType ;
}
