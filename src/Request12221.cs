/// <summary>
/// Per the field note, reRollNum is a mode value, not a count.
/// </summary>
public class Request12221 : Message
{
    public uint reRollNum;//手动刷新传0 定时增加传1
}
