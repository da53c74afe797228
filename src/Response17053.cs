// 幸运转大逃亡兑换响应
public class Response17053 : Message
{
    /// <summary>
    /// Each item carries the ID of the box it came from.
    /// </summary>
    public Response17053.Item[] itemList; // 获得物品
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
        public uint id; // 宝箱领取标签（lucky_prize_box.xlsx中）
    }
}
