/// <summary>
/// Message subclass with uint activityID, isRequest and isNeedShow fields, each zero by default.
/// </summary>
public class Request15951 : Message
{
    public uint activityID;
    public uint isRequest;//是否请求排行榜
    public uint isNeedShow;//是否需要在玩法开启时打开界面
}
