/// <summary>
/// Totems, armory and forging counts.
/// </summary>
public class Push15902 : Message
{
    /// <summary>
    /// 角色ID
    /// </summary>
    public uint roleID;

    /// <summary>
    /// 铜人列表
    /// </summary>
    public TotemList[] totemList;

    /// <summary>
    /// 兵械列表
    /// </summary>
    public ArmoryList[] armoryList;

    /// <summary>
    /// 当日免费打造次数
    /// </summary>
    public uint freeTimes;

    /// <summary>
    /// 特殊品质打造次数
    /// </summary>
    public uint specialTimes;

    /// <summary>
    /// 上限品质
    /// </summary>
    public uint specialColor;

    /// <summary>
    /// Totem ID and level.
    /// </summary>
    public class TotemList
    {
        /// <summary>
        /// 铜人ID
        /// </summary>
        public uint totemID;

        /// <summary>
        /// 铜人等级
        /// </summary>
        public uint totemLv;
    }

    /// <summary>
    /// Armory ID and level.
    /// </summary>
    public class ArmoryList
    {
        /// <summary>
        /// 兵械ID
        /// </summary>
        public uint armoryID;

        /// <summary>
        /// 兵械等级
        /// </summary>
        public uint armoryLv;
    }
}
