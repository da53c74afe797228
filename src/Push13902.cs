/// <summary>
/// Same layout as Push12702 and Push16156.
/// </summary>
public class Push13902 : Message
{
    /// <summary>
    /// 活动ID
    /// </summary>
    public uint aID;

    /// <summary>
    /// 事件列表
    /// </summary>
    public Event[] eventList;

    /// <summary>
    /// state is 0 for unfinished, 1 for finished and 2 for claimed.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// 事件ID
        /// </summary>
        public uint eventID;

        /// <summary>
        /// 任务ID
        /// </summary>
        public uint missionID;

        /// <summary>
        /// 任务状态（0-未完成，1-已完成，2-已完成并领取）
        /// </summary>
        public uint state;
    }
}
