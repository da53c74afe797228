/// <summary>
/// getState is 0 when not claimed and 1 when claimed.
/// </summary>
public class Push15502 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint aID;

    /// <summary>
    /// 领取状态（0-没领取，1-领取）
    /// </summary>
    public uint getState;

    /// <summary>
    /// 物歌倒计时达成人数
    /// </summary>
    public uint gotNum;
}
