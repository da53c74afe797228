// 领取爵位奖励回复
public class Response16813 : Message
{
    public uint id; // 爵位ID
    /// <summary>
    /// 1 means it can be claimed and 2 means it has already been claimed.
    /// </summary>
    public uint state; // 状态:1可领取  2已领取
}
