// 里程碑兑换响应
public class Response17013 : Message
{
    public uint totalRecharge; // 当前充值数量
    /// <summary>
    /// Same Exchange shape as Response17011: goldNum plus a claim state.
    /// </summary>
    public Response17013.Exchange[] exchangeItems;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a count.
    /// </summary>
    public Response17013.Item[] items;
    
    public class Exchange
    {
        public uint goldNum; // 晶钻数量对应里程碑ID
        public uint state; // 领取状态（0表示可领取，1已领取）
    }
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
