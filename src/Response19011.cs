// 抽卡信息变化响应
public class Response19011 : Message
{

    /// <summary>
    /// Empty body: the type alone distinguishes this reply from the others.
    /// </summary>
    public Response19011()
    {
    }
}
