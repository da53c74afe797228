/// <summary>
/// Strengthening stones, with hero stones and equipment stones in separate lists.
/// </summary>
public class Push14404 : Message
{
    /// <summary>
    /// 强化石信息
    /// </summary>
    public Item[] items;

    /// <summary>
    /// 装备强化石信息
    /// </summary>
    public Item[] equipItems;
    /// <summary>
    /// Stone ID and level.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// 强化石ID
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 强化石等级
        /// </summary>
        public uint level;
    }
}
