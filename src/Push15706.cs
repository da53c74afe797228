/// <summary>
/// Total power over four stats.
/// </summary>
public class Push15706 : Message
{
    /// <summary>
    /// 四维战力
    /// </summary>
    public uint Power;

}
