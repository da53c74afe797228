/// <summary>
/// num is uint, so a refresh count below zero cannot be set.
/// </summary>
public class Request14313 : Message
{
    public uint aid ;//活动id
    public uint num ;//刷新次数
}
