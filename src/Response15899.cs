/// <summary>
/// 领主洗劫~开启领取时间的限制
/// </summary>
public class Response15899 : Message {
    /// <summary>
    /// Both stamps are uint, so their values range from 0 to 4294967295.
    /// </summary>
    public uint startTimeStamp;
    public uint endTimeStamp;
    public uint shieldState;   
}
