// 秘籍卸载装备响应
public class Response17079 : Message
{
    /// <summary>
    /// The books that were unequipped.
    /// </summary>
    public string[] ids; // 秘籍ID数组
}
