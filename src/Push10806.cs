/// <summary>
/// Challenge log list.
/// </summary>
public class Push10806 : Message
{
    /// <summary>
    /// 日志列表
    /// </summary>
    public Log[] logList;

    /// <summary>
    /// type is 0 for a win as challenger, 1 for a loss as challenger, 2 for a win when challenged
    /// and 3 for a loss when challenged. changeRank is unsigned, so the direction of the rank
    /// change has to come from type. battleTime is a uint timestamp.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        public string logID;

        /// <summary>
        /// 角色ID
        /// </summary>
        public uint roleID;

        /// <summary>
        /// 挑战类型（0-挑战成功，1-挑战失败，2-被挑战成功，3-被挑战失败）
        /// </summary>
        public uint type;

        /// <summary>
        /// 对手ID
        /// </summary>
        public uint rivalID;

        /// <summary>
        /// 对手昵称
        /// </summary>
        public string rivalName;

        /// <summary>
        /// 对手战力
        /// </summary>
        public uint rivalPower;

        /// <summary>
        /// 对手头像
        /// </summary>
        public string rivalIcon;

        /// <summary>
        /// 排名变化
        /// </summary>
        public uint changeRank;

        /// <summary>
        /// 战斗时间
        /// </summary>
        public uint battleTime;

        /// <summary>
        /// 敌人等级
        /// </summary>
        public uint rivalLv;

        /// <summary>
        /// 视频ID
        /// </summary>
        public string videoID;

        /// <summary>
        /// 头像id
        /// </summary>
        public uint rivalHead;

        /// <summary>
        /// 头像框id
        /// </summary>
        public uint rivalHeadFrame;
    }
}
