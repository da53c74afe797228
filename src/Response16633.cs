/// <summary>
/// Holds a drum unlock state and level as unsigned fields, nothing else.
/// </summary>
public class Response16633 : Message
{
    public uint drumState; // 0表示未解锁1表示已解锁
    public uint drumLv; // 擂鼓等级

    public Response16633()
    {
    }
}
