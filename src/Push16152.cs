/// <summary>
/// Reward pool for an activity.
/// </summary>
public class Push16152 : Message
{
    /// <summary>
    /// 奖池信息
    /// </summary>
    public RewardPoolInfo[] rewardPoolList;

    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// isBought is 0 when not bought and 1 when bought. curShopTimes counts against totalShopTimes.
    /// </summary>
    public class RewardPoolInfo
    {
        /// <summary>
        /// 奖品位置
        /// </summary>
        public uint position;

        /// <summary>
        /// 奖品物品ID
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 奖品物品个数
        /// </summary>
        public uint itemNum;

        /// <summary>
        /// 已经购买的次数
        /// </summary>
        public uint curShopTimes;

        /// <summary>
        /// 总共可以购买的次数
        /// </summary>
        public uint totalShopTimes;

        /// <summary>
        /// 是否已购买（0-未购买，1-已购买）
        /// </summary>
        public uint isBought;

        /// <summary>
        /// Entry ID, which has no summary comment.
        /// </summary>
        public uint id;
    }
}
