/// <summary>
/// Login count at the midnight boundary.
/// </summary>
public class Push10823 : Message
{
    /// <summary>
    /// 24点登陆次数
    /// </summary>
    public uint onlineTimes;
}
