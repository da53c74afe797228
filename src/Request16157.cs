/// <summary>
/// Message subclass with uint activityID, missionID, kind and isALL fields, each zero until set.
/// </summary>
public class Request16157 : Message
{
    public uint activityID;
    public uint missionID;
    public uint kind;
    public uint isALL;
}
