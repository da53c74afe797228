/// <summary>
/// Message subclass with uint activityID and rewardID fields, both zero by default.
/// </summary>
public class Request15311 : Message
{
    public uint activityID;
    public uint rewardID;
}
