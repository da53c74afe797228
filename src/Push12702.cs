/// <summary>
/// Events of an activity. state is 0 for unfinished, 1 for finished and 2 for claimed.
/// </summary>
public class Push12702 : Message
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
    /// Pairs an event ID with a mission ID and its state.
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
