// 三大节抽卡响应
public class Response16703 : Message
{
    public uint activityID;     // 活动ID
    public uint currentIntegral;    // 当前积分
    public uint freeTimes;  // 免费次数
    /// <summary>
    /// Grid cell where the draw ends.
    /// </summary>
    public uint endGridID;  // 终点格子ID
    /// <summary>
    /// Items gained from this draw.
    /// </summary>
    public Response16703.Item[] items;
    
    public class Item
    {
        public uint itemID; //物品ID
        public uint itemNum;    //物品数量
    }
}
