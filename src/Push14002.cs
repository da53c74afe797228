/// <summary>
/// A robbed red packet, including sender details.
/// </summary>
public class Push14002 : Message
{
    /// <summary>
    /// 被掠夺红包信息
    /// </summary>
    public LmInfo lmInfo;

    /// <summary>
    /// isRobbed of 1 means the packet was robbed.
    /// </summary>
    public class LmInfo
    {      
        /// <summary>
        /// 红包发送者角色ID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// Sender name, VIP level, head and frame, none of which have summary comments.
        /// </summary>
        public string roleName;
        public uint roleVipLv;
        public uint head;
        public uint headFrame;

        /// <summary>
        /// 红包唯一ID
        /// </summary>
        public string lmUID;

        /// <summary>
        /// 红包ID
        /// </summary>
        public uint lmID;

        /// <summary>
        /// 红包类型
        /// </summary>
        public uint lmType;

        /// <summary>
        /// 物品类型
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 是否已经发送
        /// </summary>
        public uint sentState;

        /// <summary>
        /// 创建时间
        /// </summary>
        public uint createTime;

        /// <summary>
        /// 角色等级
        /// </summary>
        public uint roleLv;

        /// <summary>
        /// 角色战斗力
        /// </summary>
        public uint rolePower;

        /// <summary>
        /// 红包发送时间
        /// </summary>
        public uint sendTime;

        /// <summary>
        /// 是否被掠夺(1-被掠夺)
        /// </summary>
        public uint isRobbed;
    }
}
