// 挖宝响应
public class Response17093 : Message
{
    public uint prizePool; // 奖池数量
    public uint integral; // 挖宝积分
    public uint state; // 领取奖品状态，0表示未领取,1表示已领取
    public uint freeTimes; // 剩余挖宝次数
    public uint rechargeNum; // 每日充值数，充值才能挖宝一次
    /// <summary>
    /// The panel state after digging, in the same layout as the panel reply.
    /// </summary>
    public Response17093.RewardList[] rewardList;
    // 排行榜
    public Response17093.RankList[] rankList;
    public int myRank;
    /// <summary>
    /// Items gained, each tagged with its reward table ID.
    /// </summary>
    public Response17093.ItemList[] itemList;
    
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
    
    public class ItemList
    {
        public uint id; // 奖励表id
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
