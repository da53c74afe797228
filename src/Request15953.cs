/// <summary>
/// An unset isFree stays 0, which per its note means not free.
/// </summary>
public class Request15953 : Message
{
    public uint activityID;
    public uint isFree;//是否免费 0 不是 1 是
}
