// 秘籍升级响应
public class Response17073 : Message
{
    public string id; // 秘籍ID
    /// <summary>
    /// The level after the upgrade.
    /// </summary>
    public uint curLv; // 升级后秘籍的等级
}
