/// <summary>
/// Message subclass with uint activityID, sellID and eventID fields, each zero by default.
/// </summary>
public class Request15507 : Message
{
    public uint activityID;
    public uint sellID;
    public uint eventID;
}
