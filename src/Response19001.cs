// 合服轻抽卡响应
public class Response19001 : Message
{

    /// <summary>
    /// No fields are declared, so an instance carries only what Message defines.
    /// </summary>
    public Response19001()
    {
    }
}
