// 角力战手动编队回复
public class Response16619 : Message
{
    /// <summary>
    /// Same pair of group IDs as Response16603; both read zero until assigned.
    /// </summary>
    public uint teamGroupID;
    public uint teamGroupID2;

    public Response16619()
    {
    }
}
