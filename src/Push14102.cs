/// <summary>
/// Escort and rob counts, together with the counts bought.
/// </summary>
public class Push14102 : Message
{
    /// <summary>
    /// 护送次数
    /// </summary>
    public uint conveyTimes;

    /// <summary>
    /// 已经购买的护送次数
    /// </summary>
    public uint buyConveyTimes;

    /// <summary>
    /// 掠夺次数
    /// </summary>
    public uint robTimes;

    /// <summary>
    /// 已经购买的掠夺次数
    /// </summary>
    public uint buyRobTimes;
}
