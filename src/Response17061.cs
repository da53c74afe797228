// 财宝兑换信息响应
public class Response17061 : Message
{
    /// <summary>
    /// Null until assigned; each Unit pairs a milestone ID with an exchange count.
    /// </summary>
    public Response17061.Unit[] gotList; // 额外兑换已达到充值数列表
    
    public class Unit
    {
        public uint id; // 里程碑id
        public uint exchangeTimes; // 兑换次数（已购买次数）
    }
}
