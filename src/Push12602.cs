/// <summary>
/// Activity list, with the real and effective end times kept apart.
/// </summary>
public class Push12602 : Message
{
    /// <summary>
    /// 活动列表
    /// </summary>
    public ActivityInfo[] activityList;

    /// <summary>
    /// activityShowFlag is 0 when reserved, 1 when not yet open and 2 when it can be shown. newTip
    /// of 1 turns on the red dot.
    /// </summary>
    public class ActivityInfo
    {
        /// <summary>
        /// 活动ID
        /// </summary>
        public uint activityID;

        /// <summary>
        /// 活动真实开始时间
        /// </summary>
        public uint activityStartTime;

        /// <summary>
        /// 活动真实结束时间
        /// </summary>
        public uint activityRealEndTime;

        /// <summary>
        /// 活动有效结束时间
        /// </summary>
        public uint activityEndTime;

        /// <summary>
        /// 是否能展示,0-系统预留,1-活动未开启，2-可以展示
        /// </summary>
        public uint activityShowFlag;

        /// <summary>
        /// 红点提示：0-关闭，1-开启
        /// </summary>
        public uint newTip;
    }
}
