/// <summary>
/// Same layout as Push12671, but a separate message type.
/// </summary>
public class Push12672 : Message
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
