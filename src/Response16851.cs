// 寻迹探宝信息
public class Response16851 : Message
{
    public uint layer; // 当前层
    public uint realLayer; // 真实层
    /// <summary>
    /// Also the ID of the box for this level.
    /// </summary>
    public uint difficultyLv; // 难度等级(等级宝箱ID)
    /// <summary>
    /// A float, the only non-integer field in these messages.
    /// </summary>
    public float multipleShow; // 倍数
    public uint action; // 寻宝次数
    public uint todayActionBuyTimes; // 每天寻宝次数购买次数
    /// <summary>
    /// Total purchases of actions over all time, as opposed to today's count.
    /// </summary>
    public uint allActionBuyTimes; // 总对此寻宝购买次数
    public uint explorePoint; // 探索点数
    public Response16851.Map[] map;
    /// <summary>
    /// The last layer completed; startLayer and maxLayer record history.
    /// </summary>
    public uint lastLayer; // 上一层完成的层
    public uint startLayer; // 起始层(历史层)
    public uint maxLayer; // 最高层
    /// <summary>
    /// Named as a count of resets here; in the reset reply the same name is described as resets
    /// remaining.
    /// </summary>
    public uint resetCount; // 重置次数
    
    public class Map
    {
        public uint mapID; // 关卡ID
        public uint state; // 状态
        public uint type; // 类型
        public uint leftTime; // 剩余时间
        public uint isFinished; // 是否完成
    }
}
