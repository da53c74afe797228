/// <summary>
/// Full rune list.
/// </summary>
public class Push10952 : Message
{
    /// <summary>
    /// 符文列表
    /// </summary>
    public Rune[] runeList;

    /// <summary>
    /// state is 0 for inactive, 1 for activating and 2 for equipped. heroID is only meaningful when
    /// state is 2, and value is only set for the top three runes.
    /// </summary>
    public class Rune
    {
        /// <summary>
        /// 符文ID
        /// </summary>
        public string runeID;

        /// <summary>
        /// 符文物品ID
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 符文等级
        /// </summary>
        public uint level;

        /// <summary>
        /// 符文状态，0-没激活,1-激活中,2-已装备
        /// </summary>
        public uint state;

        /// <summary>
        /// 英雄ID，state 为2才有
        /// </summary>
        public uint heroID;

        /// <summary>
        /// 符文升级值，top3才有
        /// </summary>
        public uint value;
    }
}
