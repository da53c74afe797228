// 灵魂转换获得的物品
public class Response16913 : Message
{
    /// <summary>
    /// Null until assigned; each entry pairs an item ID with its count.
    /// </summary>
    public Response16913.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
