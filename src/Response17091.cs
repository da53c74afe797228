// 挖宝获取面板回复
public class Response17091 : Message
{
    public uint prizePool; // 奖池数量
    public uint integral; // 挖宝积分
    public uint state; // 领取奖品状态，0表示未领取,1表示已领取
    public uint freeTimes; // 剩余挖宝次数
    /// <summary>
    /// Per the source, digging once requires a recharge.
    /// </summary>
    public uint rechargeNum; // 每日充值数，充值才能挖宝一次
    public Response17091.RewardList[] rewardList;
    // 排行榜
    public Response17091.RankList[] rankList;
    /// <summary>
    /// Signed; its layout is the same as the dig reply's.
    /// </summary>
    public int myRank;
    
    public class RewardList
    {
        public uint id; // 奖励表里的id
        /// <summary>
        /// Signed, so it can carry a negative value.
        /// </summary>
        public int leftCount; // 剩余被领取的数量
    }
    
    public class RankList
    {
        public uint rank; // 排名
        public uint roleID; // 角色ID
        public string roleName; // 角色名
        public uint prizePool; // 奖池数量
        public uint integral; // 积分
    }
}
