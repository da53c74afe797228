/// <summary>
/// System notice with camelCase field names. It has the same meaning as Push11154 but uses
/// different member names.
/// </summary>
public class Push12001 : Message
{
    /// <summary>
    /// 系统消息
    /// </summary>
    public Notice noticeInfo;

    /// <summary>
    /// noticeType is 1 for a scrolling notice and 2 for a chat notice.
    /// </summary>
    public class Notice
    {
        public uint chatType;

        /// <summary>
        /// 系统消息类型 1-系统滚动公告 2-系统聊天公告
        /// </summary>
        public uint noticeType;

        /// <summary>
        /// 系统消息ID
        /// </summary>
        public uint noticeID;

        /// <summary>
        /// 系统消息内容
        /// </summary>
        public string noticeContent;

        /// <summary>
        /// 聊天内容的显示参数
        /// </summary>
        public string[] paramsArray;

        /// <summary>
        /// 聊天时间
        /// </summary>
        public uint noticeTime;
    }
}
