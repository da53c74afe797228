// 灵魂升星获得的物品
public class Response16915 : Message
{
    /// <summary>
    /// Null until assigned; Item has the same two fields as other reward lists.
    /// </summary>
    public Response16915.Item[] itemList;
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
