// 爵位列表回复
public class Response16811 : Message
{
    /// <summary>
    /// Null until assigned; each entry pairs a nobility ID with its state.
    /// </summary>
    public Response16811.NobilityList[] nobilityList;
    
    public class NobilityList
    {
        public uint id; // 爵位ID
        public uint state; // 状态:1可领取
    }
}
