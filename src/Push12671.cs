/// <summary>
/// Stage status of cumulative spending. It has the same layout as Push12672.
/// </summary>
public class Push12671 : Message
{
    /// <summary>
    /// 累计消费活动阶段状态
    /// </summary>
    public uint status;

    /// <summary>
    /// 已领取的 id
    /// </summary>
    public uint[] gotIDs;

    /// <summary>
    /// 可领取的id
    /// </summary>
    public uint[] canGetFunds;
}
