// 魔神是否开启回复
public class Response16821 : Message
{
    /// <summary>
    /// 1 means open and 0 means closed.
    /// </summary>
    public uint isOpen; // 1是0否
}
