/// <summary>
/// Red packets for one friend roleID.
/// </summary>
public class Push12301 : Message
{
    /// <summary>
    /// 红包信息列表
    /// </summary>
    public LuckyMoneyInfo[] luckyMoneyList;

    /// <summary>
    /// 好友角色ID
    /// </summary>
    public uint roleID;

    /// <summary>
    /// state is 0 for unclaimed and 1 for claimed.
    /// </summary>
    public class LuckyMoneyInfo
    {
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
