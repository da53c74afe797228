/// <summary>
/// Gift packs by level.
/// </summary>
public class Push13502 : Message
{
    /// <summary>
    /// 礼包信息
    /// </summary>
    public GiftInfo[] giftList;

    /// <summary>
    /// purchase counts buys over the whole lifetime of the character. date counts buys in the
    /// current period.
    /// </summary>
    public class GiftInfo
    {
        /// <summary>
        /// 礼包等级
        /// </summary>
        public uint lv;

        /// <summary>
        /// 生命周期内购买次数（自创角的生命周期）
        /// </summary>
        public uint purchase;

        /// <summary>
        /// 当前时间周期内购买次数
        /// </summary>
        public uint date;
    }
}
