// 合服轻抽卡响应
public class Response19003 : Message
{

    /// <summary>
    /// Field-free like Response19001; only its type tells it apart.
    /// </summary>
    public Response19003()
    {
    }
}
