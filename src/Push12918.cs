/// <summary>
/// 全民竞猜领取排名奖励
/// </summary>
public class Push12918 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;
    /// <summary>
    /// Claim state of each rank reward.
    /// </summary>
    public Data data;

    /// <summary>
    /// Gift list ordered by rank.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// One entry per rank.
        /// </summary>
        public GiftInfo[] giftList;
        /// <summary>
        /// rank and its claim state.
        /// </summary>
        public class GiftInfo
        {
            /// <summary>
            /// 排名 
            /// </summary>
            public uint rank;
            /// <summary>
            /// 排名奖励领取状态
            /// </summary>
            public uint state;
       }
    }
}
