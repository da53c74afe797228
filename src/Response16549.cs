// 取消任务响应
public class Response16549 : Message
{
    
    /// <summary>
    /// Declares no fields; an instance holds nothing beyond what Message provides.
    /// </summary>
    public Response16549()
    {
    }
}
