// 赠送奇物回复
public class Response16809 : Message
{
    /// <summary>
    /// Null until assigned; each entry pairs an item ID and count.
    /// </summary>
    public Response16809.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品表ID
        public uint itemNum; // 物品数量
    }
}
