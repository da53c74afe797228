/// <summary>
/// List of robbed red packets. This is a smaller entry than the one in Push14002.
/// </summary>
public class Push14004 : Message
{
    /// <summary>
    /// 被掠夺红包信息列表
    /// </summary>
    public LmInfo[] lmInfo;

    /// <summary>
    /// Has no sender name, level or robbed flag.
    /// </summary>
    public class LmInfo
    {
        /// <summary>
        /// 红包发送者角色ID
        /// </summary>
        public uint roleID;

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
        /// 红包发送时间
        /// </summary>
        public uint sendTime;
    }
}
