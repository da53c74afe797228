/// <summary>
/// One mail. isDelete set to 1 tells the client to remove the mail on its next refresh and then
/// report the deletion to the server.
/// </summary>
public class Push12102 : Message
{
    public uint roleID;
    public uint sendID;
    public string mailID;

    /// <summary>
    /// 邮件发送者
    /// </summary>
    public string sendName;

    /// <summary>
    /// 邮件标题
    /// </summary>
    public string subject;

    /// <summary>
    /// 邮件内容
    /// </summary>
    public string content;

    /// <summary>
    /// 邮件状态（0-未读，1-已读）
    /// </summary>
    public uint state;

    /// <summary>
    /// 邮件类型（0-自编辑，1-战报，2-系统）
    /// </summary>
    public uint type;

    /// <summary>
    /// 邮件发送时间
    /// </summary>
    public uint sendTime;

    public ItemList[] itemList;

    /// <summary>
    /// Attached reward items.
    /// </summary>
    public class ItemList
    {
        /// <summary>
        /// 奖励道具ID
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 奖励道具个数
        /// </summary>
        public uint itemNum;
    }

    /// <summary>
    /// 邮件是否删除 0-正常邮件 1-待删除邮件，客户端在下次刷新邮件的时候删除该封邮件，然后返回服务器进行删除操作
    /// </summary>
    public uint isDelete;

    /// <summary>
    /// 邮件类型 1-用户邮件 2-系统邮件
    /// </summary>
    public uint mailType;

    /// <summary>
    /// 邮件参数
    /// </summary>
    public string parameter;

    /// <summary>
    /// 邮件版本
    /// </summary>
    public string version;
}
