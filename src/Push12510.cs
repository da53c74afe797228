/// <summary>
/// Guild boss kill total. Each progress box flag is 0 when unclaimed and 1 when claimed.
/// </summary>
public class Push12510 : Message
{
    /// <summary>
    /// 击杀BOSS个数(整个公会总计)
    /// </summary>
    public uint killedNum;

    /// <summary>
    /// 宝箱是否领取（0-未领取，1-已领取）
    /// </summary>
    public uint[] progressBoxes;

}
