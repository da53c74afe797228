// 请求三大节上传券数据
public class Response16701 : Message
{
    public uint activityID;     //活动ID
    public uint currentIntegral;    //当前积分
    public uint freeTimes;      // 剩余次数
    /// <summary>
    /// Null until assigned; each entry pairs a reward ID with a state code for that reward box.
    /// </summary>
    public Response16701.IntegralBox[] gotIntegralBoxes;
    
    public class IntegralBox
    {
        public uint rewardID;   //奖励ID
        public uint state;  //状态
    }
}
