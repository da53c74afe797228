/// <summary>
/// Message subclass with uint id and activityID fields, both zero by default.
/// </summary>
public class Request12673 : Message
{
    public uint id ;
    public uint activityID ;
}
