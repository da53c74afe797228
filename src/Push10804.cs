/// <summary>
/// Points added by this update. The value is unsigned, so it is never a loss.
/// </summary>
public class Push10804 : Message
{
    /// <summary>
    /// 增加的积分
    /// </summary>
    public uint scores;

}
