/// <summary>
/// index runs from 0 to 2.
/// </summary>
public class Push13402 : Message
{
    /// <summary>
    /// 数据区索引(0-2)
    /// </summary>
    public uint index;

    /// <summary>
    /// 领取标记
    /// </summary>
    public uint gainFlag;

}
