/// <summary>
/// Progress of an activity. startTime and rewardTime are uint times.
/// </summary>
public class Push12704 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint aID;

    /// <summary>
    /// 开始时间
    /// </summary>
    public uint startTime;

    /// <summary>
    /// 进行天数
    /// </summary>
    public uint days;

    /// <summary>
    /// 目标分数
    /// </summary>
    public uint goalPoint;

    /// <summary>
    /// 领取时间
    /// </summary>
    public uint rewardTime;

    /// <summary>
    /// 未领取奖励
    /// </summary>
    public uint canReward;

}
