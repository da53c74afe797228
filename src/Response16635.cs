// 回复
public class Response16635 : Message
{
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with its count.
    /// </summary>
    public Response16635.Item[] itemList;
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
    
    public Response16635()
    {
    }
}
