/// <summary>
/// Remaining value of one random dungeon attribute for a hero. value is in ten-thousandths, so 2500
/// means 25%.
/// </summary>
public class Push10306 : Message
{
    /// <summary>
    /// 武将ID
    /// </summary>
    public uint heroID;

    /// <summary>
    /// 副本随机属性
    /// </summary>
    public string key;

    /// <summary>
    /// 剩余数值（万分比）
    /// </summary>
    public uint value;

}
