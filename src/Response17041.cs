// 累充返利信息响应
public class Response17041 : Message
{
    public uint totalRecharge; // 当前充值数量
    public uint isFinished; // 是否全部领完
    public Response17041.RewardList[] rewardList;
    
    public class RewardList
    {
        /// <summary>
        /// Signed int, unlike the unsigned counters elsewhere in this reply.
        /// </summary>
        public int goldNum; // 晶钻数量
        /// <summary>
        /// Null until assigned; each DayList entry pairs a day number with a claim state.
        /// </summary>
        public Response17041.RewardList.DayList[] dayList;
        
        public class DayList
        {
            public uint day; // 天数
            public uint state; // 领取状态（0表示可领取，1已领取）
        }
    }
}
