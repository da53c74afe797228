/// <summary>
/// Exchange counts.
/// </summary>
public class Push15508 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint aID;

    /// <summary>
    /// 物歌兑换数量
    /// </summary>
    public Unit[] gotList;

    /// <summary>
    /// id and its exchange count.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// 倒计时排行榜的ID
        /// </summary>
        public uint id;

        /// <summary>
        /// 物格兑换的次数
        /// </summary>
        public uint exchangeTimes;
    }
}
