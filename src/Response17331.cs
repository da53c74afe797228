// 累充返利信息响应
public class Response17331 : Message
{
    /// <summary>
    /// Null until assigned; each entry holds a recharge ID, a claim state and a count.
    /// </summary>
    public Response17331.RebateInfo[] rebateInfo;
    
    public class RebateInfo
    {
        public uint id; // 累充id
        public uint state; // 领取状态（0表示可领取，1已领取）
        public uint count; // 领取个数
    }
}
