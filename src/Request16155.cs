/// <summary>
/// Message subclass with uint activityID and id fields, both zero by default.
/// </summary>
public class Request16155 : Message
{
    public uint activityID;
    public uint id;
}
