/// <summary>
/// System notice. The PascalCase field names differ from Push12001, so the two types cannot be read
/// through one shared member name.
/// </summary>
public class Push11154 : Message
{
    /// <summary>
    /// 系统消息
    /// </summary>
    public Notice noticeInfo;

    /// <summary>
    /// NoticeType is 1 for a scrolling notice and 2 for a chat notice. ParamsArray fills the
    /// display parameters of the content.
    /// </summary>
    public class Notice
    {
        /// <summary>
        /// 聊天频道
        /// </summary>
        public uint chatType;

        /// <summary>
        /// 系统消息类型 1-系统滚动公告 2-系统聊天公告
        /// </summary>
        public uint NoticeType;

        /// <summary>
        /// 系统消息ID
        /// </summary>
        public uint NoticeID;

        /// <summary>
        /// 系统消息内容
        /// </summary>
        public string NoticeContent;

        /// <summary>
        /// 聊天内容的显示参数
        /// </summary>
        public string[] ParamsArray;

        /// <summary>
        /// 聊天时间
        /// </summary>
        public uint NoticeTime;
    }
}
