/// <summary>
/// Ways to obtain mounts.
/// </summary>
public class Push15606 : Message
{
    /// <summary>
    /// 战灵战魂获取途径
    /// </summary>
    public Gain[] gain;

    /// <summary>
    /// 开启战灵战魂系统的等级（0-开启，1-未开启）
    /// </summary>
    public uint[] openTypes;

    /// <summary>
    /// gainType is 0 for war spirit and 1 for war soul. gainTimes is a uint, so the -1 that the
    /// server comment uses for unlimited arrives as 4294967295.
    /// </summary>
    public class Gain
    {
        /// <summary>
        /// 获取物品（0-战灵，1-战魂）
        /// </summary>
        public uint gainType;

        /// <summary>
        /// 获取途径剩余次数，-1表示不限次数
        /// </summary>
        public uint gainTimes;
    }
}
