/// <summary>
/// Plain holders for carnival data: helper values such as the elapsed days and goal points, and a
/// per-mission event state that DynamicActivitiesData reads.
/// </summary>
public class DynamicActivitiesHelpData
{
    public int startTime; //从1970年1月1日00：00：00（UNIX时间戳）到现在的秒数,对应现在是服务器的天数,需要-1
    public uint days; //截止天数
    public uint goalPoint; //某个活动定制基础积分
    public int rewardTime;//开启该活跃度活动可以补发之前几天的奖励,如果该值不为0则显示一个补领的按钮

    public uint canReward; //该活跃度是否可以领取 
    public DynamicActivitiesHelpData()
    {
    }
}

public class DynamicActivitiesEvent
{
    public uint eventID;
    public uint missionID;
    public uint state;    //0 - 无法完成状态  1 - 可完成状态  2 - 已完成状态
    public DynamicActivitiesEvent()
    {
    }
}
