// 积分兑换响应
public class Response17001 : Message
{
    public uint integral; // 当前积分
    /// <summary>
    /// Null until assigned; each entry pairs an exchange ID with its claim state.
    /// </summary>
    public Response17001.Exchange[] exchangeItems;
    
    public class Exchange
    {
        public uint exchangeID; // 领取里程碑奖励ID
        public uint state; // 领取状态（0表示可领取，1已领取）
    }
}
