// 晶钻返利信息响应
public class Response17031 : Message
{
    /// <summary>
    /// Note the inverted values: 0 means it is the last rebate, 1 means it is not.
    /// </summary>
    public uint exclusive; //是否是最后返利：0是,1否
    public uint day; // 天数
    /// <summary>
    /// 0 claimed, 1 can claim today, 2 can claim tomorrow.
    /// </summary>
    public uint state; // 领取状态（0表示已领取，1今天可领取，2明天可领取）
    public uint vipLv; // 可领取的界限值
}
