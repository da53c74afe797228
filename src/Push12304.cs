/// <summary>
/// Friend request list.
/// </summary>
public class Push12304 : Message
{
    /// <summary>
    /// 申请列表
    /// </summary>
    public Acception[] acceptList;

    /// <summary>
    /// Same profile fields as a Push12302 friend, without the relation and gift flags.
    /// </summary>
    public class Acception
    {
        /// <summary>
        /// 好友角色ID
        /// </summary>
        public uint roleID;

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
