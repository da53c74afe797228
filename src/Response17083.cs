// 秘籍分解请求回复
public class Response17083 : Message
{
    /// <summary>
    /// An array, so one reply can cover several IDs; null until assigned.
    /// </summary>
    public string[] id; // 秘籍ID
    public Response17083.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
