// 累充返利信息响应
public class Response17311 : Message
{
    /// <summary>
    /// Null until assigned; each RebateInfo holds goldNum, a state code and two counters.
    /// </summary>
    public Response17311.RebateInfo[] rebateInfo;
    
    public class RebateInfo
    {
        public uint goldNum;
        public uint state;  // 领取状态（0表示不可领取，1可领取，2已领取）
        public uint num_get;
        public uint num_have;
    }
}
