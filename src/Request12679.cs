/// <summary>
/// Message subclass with uint type, activityID and isFree fields, each zero by default.
/// </summary>
public class Request12679 : Message
{
    public uint type ;
    public uint activityID ;
    public uint isFree ;
}
