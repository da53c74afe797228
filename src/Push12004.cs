/// <summary>
/// 扫荡奖励结算
/// </summary>
public class Push12004 : Message
{
    /// <summary>
    /// 扫荡奖励
    /// </summary>
    public RewardData[] rewardData;

    /// <summary>
    /// itemID holds either gold or an item ID. itemNum is the amount.
    /// </summary>
    public class RewardData
    {
        /// <summary>
        /// 奖品ID（金币or道具ID）
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 道具数量
        /// </summary>
        public uint itemNum;
    }
}
