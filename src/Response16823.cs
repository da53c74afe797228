// 魔神入侵列表回复
public class Response16823 : Message
{
    public Response16823.BossList[] bossList;
    
    public class BossList
    {
        public uint bossID; // bossID
        /// <summary>
        /// Spelled starTime in the source; the field name must be kept as it is.
        /// </summary>
        public uint starTime; // 开始时间
        public uint endTime; // 结束时间
        /// <summary>
        /// The server's current time, so countdowns can be worked out against the server rather
        /// than the device clock.
        /// </summary>
        public uint curTime; // 当前服务器时间
        public uint positionID; // 位置ID
        /// <summary>
        /// 0 never challenged, 1 challenge finished, 2 challenge not finished.
        /// </summary>
        public uint state; // 状态(0没挑战过,1挑战已完成,2挑战未完成)
        public uint clientEndTime; // 客户端结束时间
    }
}
