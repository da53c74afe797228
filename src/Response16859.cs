// 寻迹探宝扫荡
public class Response16859 : Message
{
    public uint mapID; // 地图ID
    public uint type; // 类型
    public uint action; // 寻宝次数
    public uint explorePoint; // 探索点数
    public uint isFinished; // 是否完成
    /// <summary>
    /// Rewards from the sweep.
    /// </summary>
    public Response16859.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
