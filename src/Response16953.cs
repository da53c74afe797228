// 积分累充兑换响应
public class Response16953 : Message
{
    public uint activityID;     //活动ID
    public uint integral;   // 当前积分
    public uint currentIntegral;    // 活动当前剩余积分
    public uint totalRecharge;  // 角色总充值
    /// <summary>
    /// Same Exchange shape as Response16951: an exchange ID with its redemption count.
    /// </summary>
    public Response16953.Exchange[] exchangeItems;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a quantity.
    /// </summary>
    public Response16953.Item[] items;
    
    public class Exchange
    {
        public uint exchangeID; // 领取里程碑奖励ID
        public uint exchangeNum;    // 每个直接的兑换次数
    }
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum;    // 物品数量
    }
}
