
/// <summary>
/// Plain data record for one entry in a quick-sweep list: display name, description and sprite, run
/// count, cooldown in seconds, linked CheckPointUnit, and sweep, reward and pet-hall state values.
/// </summary>
public class QuickSweepCheckUnit
{
    public CheckType type;
    public QuickSweepType toggleType;
    public string name;
    public string des;
    public string spriteName;
    public int times;
    public int CD;                                  //单位秒
    public CheckPointUnit checkPointUnit;
    public int sweepCount;                          //该扫荡增加了几次
    public int sweepType;                           //1代表普通，2代表神将，一代表词条，积分赛是3历练赛是4，其余无效
    public int awardState;                          //是否第二次以后领奖
    public int petSceneId;                          //灵宠道馆Id
    public int petState;                            //灵宠道馆状态
}
