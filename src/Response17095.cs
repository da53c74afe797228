// 挖宝领取奖品响应
public class Response17095 : Message
{
    public uint prizePool; // 奖池数量
    public uint integral; // 挖宝积分
    public uint state; // 领取奖品状态，0表示未领取,1表示已领取
    public uint freeTimes; // 剩余挖宝次数
    public uint rechargeNum; // 每日充值数，充值才能挖宝一次
    /// <summary>
    /// The panel state after the claim, with no items list.
    /// </summary>
    public Response17095.RewardList[] rewardList;
    public Response17095.RankList[] rankList;
    /// <summary>
    /// Signed rank.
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
        public uint rank; // 挖宝排名
        public uint roleID; // 角色ID
        public string roleName; // 角色名
        public uint prizePool; // 贡献奖池数量
        public uint integral; // 积分
    }
}
