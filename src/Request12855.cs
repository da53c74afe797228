/// <summary>
/// Message subclass with uint activityID and isNeedRank; an unset isNeedRank stays zero.
/// </summary>
public class Request12855 : Message
{
    public uint activityID;//活动ID
    public uint isNeedRank;//0不请求（右侧红点）1同时请求排行榜（打开面板页签）
}
