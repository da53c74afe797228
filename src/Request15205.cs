/// <summary>
/// Message subclass with uint activityID, id and times fields, each zero by default.
/// </summary>
public class Request15205 : Message
{
    public uint activityID;
    public uint id;
    public uint times;
}
