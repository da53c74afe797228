// 晶钻返利响应
public class Response17033 : Message
{
    /// <summary>
    /// A single item, not a list.
    /// </summary>
    public uint itemID; // 物品ID
    public uint itemNum; // 物品数量
}
