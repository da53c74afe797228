// 合服轻抽物品响应
public class Response19005 : Message
{

    /// <summary>
    /// Declares nothing of its own; every instance is effectively empty.
    /// </summary>
    public Response19005()
    {
    }
}
