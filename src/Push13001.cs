/// <summary>
/// 全民BOSS领取击杀奖励
/// </summary>
public class Push13001 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 领取的金币数量
    /// </summary>
    public uint goldNum;

    /// <summary>
    /// 活动BOSSID
    /// </summary>
    public uint bossID;
}
