// 累充返利响应
public class Response17043 : Message
{
    public uint totalRecharge; // 当前充值数量
    public uint isFinished; // 是否全部领完
    /// <summary>
    /// Same RewardList shape as Response17041: a signed goldNum with per-day claim states.
    /// </summary>
    public Response17043.RewardList[] rewardList;
    /// <summary>
    /// Null until assigned; each Item pairs an item ID with a count.
    /// </summary>
    public Response17043.Item[] items;
    
    public class RewardList
    {
        public int goldNum; // 晶钻数量
        /// <summary>
        /// Null until assigned; check it before looping over days.
        /// </summary>
        public Response17043.RewardList.DayList[] dayList;
        
        public class DayList
        {
            public uint day; // 天数
            public uint state; // 领取状态（0表示可领取，1已领取）
        }
    }
    
    public class Item
    {
        public uint itemID; // 物品表合日志表的ID
        public uint itemNum; // 物品数量
    }
}
