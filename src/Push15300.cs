/// <summary>
/// Free uses left.
/// </summary>
public class Push15300 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 剩余免费次数
    /// </summary>
    public uint freeTimes;
}
