/// <summary>
/// Robbery log.
/// </summary>
public class Push11052 : Message
{
    /// <summary>
    /// 日志列表
    /// </summary>
    public Log[] logList;

    /// <summary>
    /// time is a uint timestamp of the robbery.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 打劫者ID
        /// </summary>
        public uint robberID;

        /// <summary>
        /// 打劫者角色名
        /// </summary>
        public string robberName;

        /// <summary>
        /// 打劫物品ID
        /// </summary>
        public uint itemID;

        /// <summary>
        /// 打劫时间
        /// </summary>
        public uint time;
    }
}
