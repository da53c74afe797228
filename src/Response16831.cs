// 挑战购买次数回复
public class Response16831 : Message
{
    /// <summary>
    /// Both counts after the purchase.
    /// </summary>
    public uint buyTimes; // 已购买次数
    public uint attNum; // 已攻击次数
}
