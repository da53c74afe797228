/// <summary>
/// Message subclass with string unionName, banner and groupId fields plus a uint enterType.
/// </summary>
public class Request12181 : Message
{
    public string unionName ;
    public string banner ;
    public uint enterType ;
    public string groupId;
}
