// 任务位置响应
public class Response16541 : Message
{
    /// <summary>
    /// Each entry describes one position; the array is null until assigned, so check it before
    /// looping.
    /// </summary>
    public Response16541.PositionList[] positionList;
    
    public class PositionList
    {
        public uint positionID; // 位置ID
        public uint state; // 任务状态1:任务派遣0:任务空闲
        public uint heroID; // 英雄ID任务派遣时有效
    }
    
    public Response16541()
    {
    }
}
