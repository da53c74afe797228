// 回复
public class Response16631 : Message
{
    public uint drumState; // 0表示未解锁1表示已解锁
    public uint drumLv; // 擂鼓等级
    /// <summary>
    /// Reads zero unless assigned, like the two state fields above.
    /// </summary>
    public uint drumSwitch;


    public Response16631()
    {
    }
}
