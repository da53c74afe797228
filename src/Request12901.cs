/// <summary>
/// Message subclass with uint activityID and rewardID fields, both zero until set.
/// </summary>
public class Request12901 : Message
{
    public uint activityID ;
    public uint rewardID ;
}
