/// <summary>
/// Message subclass with uint activityID and type fields, both zero by default.
/// </summary>
public class Request12925 : Message
{
    public uint activityID ;
    public uint type ;
}
