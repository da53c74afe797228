/// <summary>
/// code is 1 when the event opens, 2 when it closes and 3 when a stronghold in battle is at full
/// health.
/// </summary>
public class Push15108 : Message
{
    /// <summary>
    /// 状态码（1-活动开启，2-活动关闭，3-战斗中据点满血）
    /// </summary>
    public uint code;
}
