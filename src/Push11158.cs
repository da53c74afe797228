/// <summary>
/// List of chat messages, even though the field is named chatInfo.
/// </summary>
public class Push11158 : Message
{
    /// <summary>
    /// 聊天信息
    /// </summary>
    public Chat[] chatInfo;

    /// <summary>
    /// head and headFrame are strings here but uint in Push11152 and Push11156, so code shared
    /// across these types needs a conversion.
    /// </summary>
    public class Chat
    {
        /// <summary>
        /// 聊天频道
        /// </summary>
        public uint chatType;

        /// <summary>
        /// 发送者ID
        /// </summary>
        public uint sendID;

        /// <summary>
        /// 发送者昵称
        /// </summary>
        public string sendName;

        /// <summary>
        /// 接收者ID
        /// </summary>
        public uint recvID;

        /// <summary>
        /// 接收者昵称
        /// </summary>
        public string recvName;

        /// <summary>
        /// 聊天内容
        /// </summary>
        public string chatContent;

        /// <summary>
        /// 聊天时间
        /// </summary>
        public uint chatTime;

        /// <summary>
        /// 发送者Vip等级
        /// </summary>
        public uint sendVipLv;

        /// <summary>
        /// 发送者头像
        /// </summary>
        public string icon;

        /// <summary>
        /// 发送者国家
        /// </summary>
        public uint fightNation;

        /// <summary>
        /// 发送者官衔
        /// </summary>
        public uint fightOfficeType;

        /// <summary>
        /// 接收者国家
        /// </summary>
        public uint recvFightNation;

        /// <summary>
        /// 接收者官衔
        /// </summary>
        public uint recvFightOfficeType;

        /// <summary>
        /// Video ID field, which has no summary comment.
        /// </summary>
        public string videoID;

        /// <summary>
        /// 语音唯一ID
        /// </summary>
        public string onlyId;

        /// <summary>
        /// 消息类型：0-文字，1-语音
        /// </summary>
        public uint type;

        /// <summary>
        /// 语音时长
        /// </summary>
        public uint audioTime;

        /// <summary>
        /// 消息ID
        /// </summary>
        public string SeqID;

        /// <summary>
        /// 头像
        /// </summary>
        public string head;

        /// <summary>
        /// 头像框
        /// </summary>
        public string headFrame;
    }
}
