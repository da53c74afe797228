/// <summary>
/// 领主洗劫~祈福给予额外机会
/// </summary>
public class Response15893 : Message {
    /// <summary>
    /// 额外劫掠机会
    /// </summary>
    public uint extraRobTimes;
}
