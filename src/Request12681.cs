/// <summary>
/// Message subclass with uint position, activityID and haveNotTips fields, each zero until set.
/// </summary>
public class Request12681 : Message
{
    public uint position ;
    public uint activityID ;
    public uint haveNotTips ;
}
