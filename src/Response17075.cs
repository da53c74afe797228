// 秘籍升星响应
public class Response17075 : Message
{
    public string id; // 秘籍ID
    /// <summary>
    /// The star level after the upgrade.
    /// </summary>
    public uint curStarLv; // 当前秘籍星级
}
