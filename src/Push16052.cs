/// <summary>
/// state is 1 when open, 2 when ended and 3 when moving to the next stage.
/// </summary>
public class Push16052 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 活动状态（1-开启，2-结束，3-跨到下个阶段）
    /// </summary>
    public uint state;
}
