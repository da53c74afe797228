/// <summary>
/// Friend list.
/// </summary>
public class Push12302 : Message
{
    /// <summary>
    /// 好友列表
    /// </summary>
    public Friend[] friendList;

    /// <summary>
    /// relationType is 1 for friend, 2 for other and 3 for recommended. In canGiveGift and
    /// canReceiveGift, 0 means the action is allowed now and 1 means it is not yet time. Note that
    /// these flags are inverted compared with the flags elsewhere in this file.
    /// </summary>
    public class Friend
    {
        /// <summary>
        /// 好友角色ID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// 1.好友2.他人3.推荐
        /// </summary>
        public uint relationType;

        /// <summary>
        /// 名字
        /// </summary>
        public string name;

        /// <summary>
        /// 战斗力
        /// </summary>
        public uint power;

        /// <summary>
        /// vip等级
        /// </summary>
        public uint vipLv;

        /// <summary>
        /// 头像
        /// </summary>
        public string icon;

        /// <summary>
        /// 公会名字
        /// </summary>
        public string unionName;

        /// <summary>
        /// 最近是否有上线
        /// </summary>
        public uint online;

        /// <summary>
        /// 最近一次上线时间
        /// </summary>
        public uint lastLogin;

        /// <summary>
        /// 是否可以赠送好友体力（0-可以，1-未到时间）
        /// </summary>
        public uint canGiveGift;

        /// <summary>
        /// 是否可以领取好友体力（0-可以，1-未到时间）
        /// </summary>
        public uint canReceiveGift;

        /// <summary>
        /// 玩家等级
        /// </summary>
        public uint lv;

        /// <summary>
        /// 头像
        /// </summary>
        public uint head;

        /// <summary>
        /// 头像框
        /// </summary>
        public uint headFrame;
    }
}
