/// <summary>
/// pushTimeType is 1 when the disappearance time has reached the server's window and 2 when it has
/// not.
/// </summary>
public class Push10824 : Message
{
    /// <summary>
    /// 消失时间类型（1-消失时间到达服务器指定时间段，2-消失时间未达到服务器时间段）
    /// </summary>
    public uint pushTimeType;
}
