// 累充返利响应
public class Response17313 : Message
{
    /// <summary>
    /// Same RebateInfo shape as Response17311, with the two counters documented below.
    /// </summary>
    public Response17313.RebateInfo[] rebateInfo;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a count.
    /// </summary>
    public Response17313.Item[] itemList;

    public class RebateInfo
    {
        public uint goldNum; // 充值晶钻数量
        public uint state; // 领取状态（0表示不可领取，1可领取，2已领取）
        public uint num_get; // 剩余可领取次数
        public uint num_have; // 已领取次数
    }

    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
