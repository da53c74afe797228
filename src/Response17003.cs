// 积分兑换响应
public class Response17003 : Message
{
    public uint integral; // 当前积分
    /// <summary>
    /// Same Exchange shape as Response17001: an exchange ID with a claim state.
    /// </summary>
    public Response17003.Exchange[] exchangeItems;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a count.
    /// </summary>
    public Response17003.Item[] items;
    
    public class Exchange
    {
        public uint exchangeID; // 领取里程碑奖励ID
        public uint state; // 领取状态（0表示可领取，1已领取）
    }
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
