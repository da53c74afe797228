/// <summary>
/// 全民竞猜领取奖励
/// </summary>
public class Push12912 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 领取的金币数量
    /// </summary>
    public uint goldNum;
}
