// 角力战编队回复
public class Response16603 : Message
{
    /// <summary>
    /// Both group IDs are unsigned and read as zero until assigned.
    /// </summary>
    public uint teamGroupID;
    public uint teamGroupID2;

    public Response16603()
    {
    }
}
