// 寻迹探宝请求回复
public class Response16857 : Message
{
    public uint mapID; // 地图ID
    public uint type; // 类型
    public uint action; // 寻宝次数
    public uint explorePoint; // 探索点数
    public uint isFinished; // 是否完成
    /// <summary>
    /// Rewards from this hunt.
    /// </summary>
    public Response16857.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
