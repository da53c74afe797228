/// <summary>
/// roleID of the friend affected.
/// </summary>
public class Push12306 : Message
{
    /// <summary>
    /// 好友角色ID
    /// </summary>
    public uint roleID;
}
