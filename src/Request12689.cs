/// <summary>
/// Message subclass with uint activityID and id fields, both zero by default.
/// </summary>
public class Request12689 : Message
{
    public uint activityID ;
    public uint id ;
}
