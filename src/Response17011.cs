// 里程碑兑换信息响应
public class Response17011 : Message
{
    public uint totalRecharge; // 当前充值数量
    /// <summary>
    /// Null until assigned; Exchange holds goldNum and state but no separate ID field.
    /// </summary>
    public Response17011.Exchange[] exchangeItems;
    
    public class Exchange
    {
        public uint goldNum; // 晶钻数量对应里程碑ID
        public uint state; // 领取状态（0表示可领取，1已领取）
    }
}
