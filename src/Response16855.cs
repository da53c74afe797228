// 寻迹探宝刷新回复
public class Response16855 : Message
{
    /// <summary>
    /// The refresh returns the map together with the updated action count and points.
    /// </summary>
    public uint mapID; // 地图ID
    public uint type; // 类型
    public uint action; // 寻宝次数
    public uint explorePoint; // 探索点数
}
