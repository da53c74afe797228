/// <summary>
/// Activity ID that this message refers to.
/// </summary>
public class Push12604 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;
}
