// 幸运转大逃亡响应
public class Response17051 : Message
{
    public uint luckyValue; // 幸运值
    public uint integral; // 幸运积分
    public uint freeTimes; // 免费抽卡次数
    /// <summary>
    /// Signed, unlike the other ranks in this message.
    /// </summary>
    public int myRank; // 自己的排行
    public uint recharge; // 充值数
    public uint consume; // 消费数
    public uint givePropNum; // 可赠送道具数
    public Response17051.RankInfo[] rankList;
    /// <summary>
    /// 0 means a gift cannot be submitted.
    /// </summary>
    public uint isShow; // 是否可以提交礼物，0表示不可以提交
    /// <summary>
    /// Records of what was won, each with the luck value it added.
    /// </summary>
    public Response17051.RecordList[] recordList;
    /// <summary>
    /// Reward boxes with their claim state.
    /// </summary>
    public Response17051.BoxList[] boxList; // 宝箱领取标签

    public class RecordList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
        public uint createTime; // 获得时间
        public uint luckyValue; // 增加幸运值
    }

    public class RankInfo
    {
        public uint roleID; // 角色ID
        public string roleName; // 玩家名
        public uint rank; // 排名
        public uint integral; // 积分
    }

    public class BoxList
    {
        public uint id; // 宝箱ID
        /// <summary>
        /// 0 cannot claim, 1 claimed.
        /// </summary>
        public uint state; // 状态（0表示不可领取，1已领取）
    }
}
