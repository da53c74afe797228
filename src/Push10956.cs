/// <summary>
/// Update for a single rune. The Rune type here has the same fields as Push10952.Rune but is a
/// separate type.
/// </summary>
public class Push10956 : Message
{
    public Rune runeInfo;

    /// <summary>
    /// heroID is only set when state is 2. value is only set for the top three runes.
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
