// 幸运转大逃亡领取宝箱内物品响应
public class Response17055 : Message
{
    /// <summary>
    /// Null until assigned; each Item also carries a box label ID alongside the item count.
    /// </summary>
    public Response17055.Item[] itemList;
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
        public uint id; // 宝箱领取标签（lucky_prize_box.xlsx中）
    }
}
