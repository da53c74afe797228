// 领取任务事件奖励响应
public class Response16557 : Message
{
    public uint positionID; // 位置ID
    public uint state; // 状态
    public uint heroID; // 英雄
    public uint level; // 等级
    public uint extraAdd; // 额外加成
    /// <summary>
    /// Same layout as the other dispatch replies; it carries the position after the event reward is
    /// claimed.
    /// </summary>
    public Response16557.EventInfo eventInfo;
    
    public class EventInfo
    {
        public uint eventID; // 事件ID非0时可以解锁事件,0事件已经完成
        public uint startTime; // 开始时间
        /// <summary>
        /// Values: 1 means unlocked and drawable, 2 means not yet unlocked, 3 means no event.
        /// </summary>
        public uint eventState; // 事件状态1解锁可抽取无事件2:未解锁3无事件
    }
    
    public Response16557()
    {
    }
}
