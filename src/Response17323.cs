// 晶钻返利兑换响应
public class Response17323 : Message
{
    /// <summary>
    /// Same ExchangeInfo shape as Response17321: an ID and an exchange count.
    /// </summary>
    public Response17323.ExchangeInfo[] exchangeInfo; // 兑换引导信息
    /// <summary>
    /// Null until assigned; check it before looping over items.
    /// </summary>
    public Response17323.Item[] itemList; // 物品列表
    
    public class ExchangeInfo
    {
        public uint id;
        public uint exchangeNum;
    }
    
    public class Item
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
