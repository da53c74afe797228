/// <summary>
/// Message subclass with uint type and recNum fields, both zero until assigned.
/// </summary>
public class Request12405 : Message
{
    public uint type ;
    public uint recNum ;
}
