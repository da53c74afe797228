/// <summary>
/// Message subclass with uint activityID, type and times fields, each zero by default.
/// </summary>
public class Request12897 : Message
{
    public uint activityID ;
    public uint type ;
    public uint times ;
}
