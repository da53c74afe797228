/// <summary>
/// Start time.
/// </summary>
public class Push15110 : Message
{
    /// <summary>
    /// 开始时间
    /// </summary>
    public uint startAt;
}
