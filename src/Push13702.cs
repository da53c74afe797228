/// <summary>
/// Stage states of cumulative recharge.
/// </summary>
public class Push13702 : Message
{
    /// <summary>
    /// 累计充值活动阶段状态
    /// </summary>
    public uint[] index;
}
