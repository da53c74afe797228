/// <summary>
/// Mission list. state is 0 for unfinished, 1 for finished and 2 for finished and claimed.
/// </summary>
public class Push10902 : Message
{
    /// <summary>
    /// 任务列表
    /// </summary>
    public Mission[] missionList;

    /// <summary>
    /// count is the completion count. kind is the mission type.
    /// </summary>
    public class Mission
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public uint missionID;

        /// <summary>
        /// 类型
        /// </summary>
        public uint kind;

        /// <summary>
        /// 完成次数
        /// </summary>
        public uint count;

        /// <summary>
        /// 任务状态（0-未完成，1-已完成，2-已完成并领取）
        /// </summary>
        public uint state;
    }
}
