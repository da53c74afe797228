/// <summary>
/// Region center and its owner.
/// </summary>
public class Push15106 : Message
{
    /// <summary>
    /// 区域中心
    /// </summary>
    public uint areaLocation;

    /// <summary>
    /// 国家名字
    /// </summary>
    public string unionName;
}
