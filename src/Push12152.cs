/// <summary>
/// Count of unread mails.
/// </summary>
public class Push12152 : Message
{
    /// <summary>
    /// 未读邮件数量
    /// </summary>
    public uint UnreadMail;

}
