// 寻迹探宝次数购买回复
public class Response16861 : Message
{
    /// <summary>
    /// The three counts after the purchase.
    /// </summary>
    public uint action; // 寻宝次数
    public uint todayActionBuyTimes; // 每天寻宝次数购买次数
    public uint allActionBuyTimes; // 总对此寻宝购买次数
}
