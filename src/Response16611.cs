// 角力战匹配回复
public class Response16611 : Message
{
    /// <summary>
    /// Kept as a string, so parse it before doing numeric comparisons.
    /// </summary>
    public string score;

    public Response16611()
    {
    }
}
