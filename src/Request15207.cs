/// <summary>
/// Message subclass with uint activityID and rewardID fields, both zero until set.
/// </summary>
public class Request15207 : Message
{
    public uint activityID;
    public uint rewardID;
}
