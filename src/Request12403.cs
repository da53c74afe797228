/// <summary>
/// Message subclass with uint type and times fields, both zero by default.
/// </summary>
public class Request12403 : Message
{
    public uint type ;
    public uint times ;
}
