/// <summary>
/// Single red packet. state is 0 for unclaimed and 1 for claimed.
/// </summary>
public class Push12182 : Message
{
    /// <summary>
    /// 红包信息
    /// </summary>
    public LuckyMoneyInfo luckyMoneyInfo;

    /// <summary>
    /// luckyUID is the unique instance ID. luckyID is the packet ID.
    /// </summary>
    public class LuckyMoneyInfo
    {
        /// <summary>
        /// 红包唯一ID
        /// </summary>
        public string luckyUID;

        /// <summary>
        /// 红包ID
        /// </summary>
        public uint luckyID;

        /// <summary>
        /// 赠送者昵称
        /// </summary>
        public string sendName;

        /// <summary>
        /// 获发奖励数量
        /// </summary>
        public uint getNum;

        /// <summary>
        /// 红包状态（0-未领取，1-已领取）
        /// </summary>
        public uint state;
    }
}
