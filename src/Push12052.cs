/// <summary>
/// leftTime of 0 means the item disappears.
/// </summary>
public class Push12052 : Message
{
    /// <summary>
    /// 剩余时间，0-消失
    /// </summary>
    public uint leftTime;
}
