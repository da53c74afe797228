// 领取锦囊
public class Response16705 : Message
{
    public uint activityID;     //活动ID
    public uint currentIntegral;    //当前积分
    public uint freeTimes;  //免费次数
    /// <summary>
    /// Null until assigned; each entry pairs an item ID with its count.
    /// </summary>
    public Response16705.Item[] items;
    /// <summary>
    /// Same shape as Response16701's box list: a reward ID with a state code.
    /// </summary>
    public Response16705.IntegralBox[] gotIntegralBoxes;
    
    public class Item
    {
        public uint itemID; //物品ID
        public uint itemNum;    //物品数量
    }
    
    public class IntegralBox
    {
        public uint rewardID;   //奖励ID
        public uint state;  //状态
    }
}
