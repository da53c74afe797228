// 积分累充兑换响应
public class Response16951 : Message
{
    public uint activityID;     //活动ID
    /// <summary>
    /// Both score fields are unsigned and read zero until set.
    /// </summary>
    public uint integral;   // 当前积分
    public uint currentIntegral;    // 活动当前剩余积分
    public uint totalRecharge;  // 角色总充值
    /// <summary>
    /// Null until assigned; each entry gives how many times one exchange ID was redeemed.
    /// </summary>
    public Response16951.Exchange[] exchangeItems;
    
    public class Exchange
    {
        public uint exchangeID; // 领取里程碑奖励ID
        public uint exchangeNum;    // 每个直接的兑换次数
    }
}
