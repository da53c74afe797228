// 积分兑换响应
public class Response16527 : Message
{
    /// <summary>
    /// Stays null until assigned; check it before iterating the rewarded items.
    /// </summary>
    public Response16527.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品表ID
        public uint itemNum; // 物品数量
    }
    
    public Response16527()
    {
    }
}
