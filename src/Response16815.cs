// 美人切换爵位回复
public class Response16815 : Message
{
    /// <summary>
    /// The string record ID of the beauty, as in the beauty list.
    /// </summary>
    public string id;
    public uint nobilityID; // 爵位ID
}
