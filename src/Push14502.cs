/// <summary>
/// Sign-in data for an activity.
/// </summary>
public class Push14502 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint activityID;

    /// <summary>
    /// 签到数据
    /// </summary>
    public Data data;

    /// <summary>
    /// inDay is 0 when today is not signed and 1 when it is.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// 总签到天数
        /// </summary>
        public uint day;

        /// <summary>
        /// 领取天数
        /// </summary>
        public uint getDay;

        /// <summary>
        /// 累计奖励
        /// </summary>
        public uint reward;

        /// <summary>
        /// 当天是否已签（0-否，1-是）
        /// </summary>
        public uint inDay;

        /// <summary>
        /// 当前阶段
        /// </summary>
        public uint stage;
    }
}
