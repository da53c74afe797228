// 累充返利响应
public class Response17333 : Message
{
    /// <summary>
    /// Same RebateInfo shape as Response17331: ID, claim state and count.
    /// </summary>
    public Response17333.RebateInfo[] rebateInfo;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a count.
    /// </summary>
    public Response17333.Item[] itemList;
    
    public class RebateInfo
    {
        public uint id; // 累充id
        public uint state; // 领取状态（0表示可领取，1已领取）
        public uint count; // 领取个数
    }
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
