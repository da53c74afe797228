/// <summary>
/// Today's draw count and the gold gained from it.
/// </summary>
public class Push13302 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 今日在该活动抽奖的次数
    /// </summary>
    public uint times;

    /// <summary>
    /// 今日通过该活动抽奖获取的总金币数
    /// </summary>
    public uint totalGold;
}
