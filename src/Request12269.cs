/// <summary>
/// Message subclass with string newUnionName and banner fields plus a uint enterType.
/// </summary>
public class Request12269 : Message
{
    public string newUnionName ;
    public string banner ;
    public uint enterType ;
}
