/// <summary>
/// Jackpot winning grid for one draw period.
/// </summary>
public class Push12876 : Message
{
    /// <summary>
    /// 期数ID
    /// </summary>
    public uint stepID;

    /// <summary>
    /// 奖池中奖格子
    /// </summary>
    public uint gridID;

    /// <summary>
    /// 中奖格子的奖励
    /// </summary>
    public string gridPrize;

    /// <summary>
    /// 当期的中奖时间
    /// </summary>
    public uint recordTime;

}
