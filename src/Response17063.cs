// 财宝兑换响应
public class Response17063 : Message
{
    /// <summary>
    /// The exchange counts after the exchange.
    /// </summary>
    public Response17063.Unit[] gotList; // 额外兑换列表
    
    public class Unit
    {
        public uint id; // 里程碑id
        public uint exchangeTimes; // 兑换次数
    }
}
