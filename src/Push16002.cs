/// <summary>
/// opening is inverted: 0 means open and 1 means closed.
/// </summary>
public class Push16002 : Message
{
    /// <summary>
    /// 0-开启中，1-已关闭
    /// </summary>
    public uint opening;

    /// <summary>
    /// 是否已经购买礼包
    /// </summary>
    public uint hasBuyGiftID;

    /// <summary>
    /// Level gifts.
    /// </summary>
    public LevelGiftList[] levelGiftList;

    /// <summary>
    /// state is 0 when not reached, 1 when claimable, 2 when claimed and 3 when it cannot be
    /// claimed.
    /// </summary>
    public class LevelGiftList
    {
        /// <summary>
        /// 等级礼包ID
        /// </summary>
        public uint id;

        /// <summary>
        /// 等级礼包状态, 0-未达成，1-可领取，2-已领取，3-不可领取
        /// </summary>
        public uint state;

        /// <summary>
        /// 等级礼包开始时间
        /// </summary>
        public uint startTime;

        /// <summary>
        /// 等级礼包结束时间
        /// </summary>
        public uint stopTime;
    }
}
