/// <summary>
/// Guild boss list and the daily count of invite rewards.
/// </summary>
public class Push12502 : Message
{
    /// <summary>
    /// 当天被邀请参与BOSS战的奖励次数
    /// </summary>
    public uint rewardTimes;

    /// <summary>
    /// BOSS 信息列表
    /// </summary>
    public Boss[] bossList;

    /// <summary>
    /// type is 1 for normal and 2 for elite. progress runs from 0 to 100. lv is only set when the
    /// player was invited.
    /// </summary>
    public class Boss
    {
        /// <summary>
        /// BossID
        /// </summary>
        public string bossID;

        /// <summary>
        /// boss 类型（1-普通，2-精英）
        /// </summary>
        public uint type;

        /// <summary>
        /// 当前击杀进度（0-100）
        /// </summary>
        public uint progress;

        /// <summary>
        /// 是否自己所有（0-否 1-是）
        /// </summary>
        public uint isOwner;

        /// <summary>
        /// 是否已被邀请
        /// </summary>
        public uint invited;

        /// <summary>
        /// 等级, 被邀请时有
        /// </summary>
        public uint lv;

        /// <summary>
        /// 血量
        /// </summary>
        public uint hp;

        /// <summary>
        /// 怪物组ID
        /// </summary>
        public uint monsterID;

        /// <summary>
        /// 存活时间
        /// </summary>
        public uint survivalTime;

        /// <summary>
        /// Template ID field, which has no summary comment.
        /// </summary>
        public uint templateID;
    }
}
