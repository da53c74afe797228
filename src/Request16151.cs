/// <summary>
/// Message subclass with uint activityID and isNeedShow fields, both zero by default.
/// </summary>
public class Request16151 : Message
{
    public uint activityID;
    public uint isNeedShow;//是否需要在玩法开启时打开界面 1是
}
