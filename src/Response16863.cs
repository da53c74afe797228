// 寻迹探宝重置返回
public class Response16863 : Message
{
    public uint explorePoint; // 探索点数
    /// <summary>
    /// Described in the source as the resets remaining.
    /// </summary>
    public uint resetCount; // 剩余重置次数
    /// <summary>
    /// The maps after the reset, replacing the list held before.
    /// </summary>
    public Response16863.Map[] map;
    
    public class Map
    {
        public uint mapID; // 关卡ID
        public uint state; // 状态
        public uint type; // 类型
        public uint leftTime; // 剩余时间
        public uint isFinished; // 是否完成
    }
}
