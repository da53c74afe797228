// 寻迹探宝单个地图
public class Response16853 : Message
{
    /// <summary>
    /// State of a single map.
    /// </summary>
    public uint mapID; //  当前地图ID
    public uint state; // 状态
    public uint type; // 类型
    public uint isFinished; // 是否完成
    public uint leftTime;
    public uint action;
}
