/// <summary>
/// State of a chapter's stars and buffs.
/// </summary>
public class Push12002 : Message
{
    /// <summary>
    /// buff信息
    /// </summary>
    public BuffData[] buffData;

    /// <summary>
    /// 重置节点次数
    /// </summary>
    public uint resetCount;

    /// <summary>
    /// 当前章节已获得的星
    /// </summary>
    public uint star;

    /// <summary>
    /// 历史最高星数
    /// </summary>
    public uint historyStar;

    /// <summary>
    /// 上一次最高星数
    /// </summary>
    public uint presentStar;

    /// <summary>
    /// 扫荡buff使用次数
    /// </summary>
    public uint sweepBuffTimes;

    /// <summary>
    /// buff宝箱领取状态（0-没领，1-领取）
    /// </summary>
    public uint pentacleBoxFlag;

    /// <summary>
    /// 总星宝箱领取状态（0-未领取，1-已领取）
    /// </summary>
    public uint BoxFlag;

    /// <summary>
    /// A buff and how many of it are held.
    /// </summary>
    public class BuffData
    {
        /// <summary>
        /// buffID
        /// </summary>
        public uint buffID;

        /// <summary>
        /// buff数量
        /// </summary>
        public uint count;
    }
}
