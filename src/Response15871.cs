/// <summary>
/// 领主洗劫~活动状态
/// </summary>
public class Response15871 : Message {
    /// <summary>
    /// 已经使用劫掠机会
    /// </summary>
    public uint robTimes;
    /// <summary>
    /// 额外劫掠机会
    /// </summary>
    public uint extraRobTimes;
    /// <summary>
    /// 祈福获得美女
    /// </summary>
    public uint isGetBeauty;
}
