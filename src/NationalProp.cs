/// <summary>
/// 开服礼包（道具） 数据类
/// </summary>
public class NationalProp
{
    /// <summary>
    /// 剩余的个数
    /// </summary>
    public int leftCount = 0;
    /// <summary>
    /// 优化活动Id
    /// </summary>
    public int activityID;
    /// <summary>
    /// 礼包总上限
    /// </summary>
    public int maxTimes;
    /// <summary>
    /// 该道具的类型
    /// </summary>
    public NationalType type;
    /// <summary>
    /// 配置表的ID
    /// </summary>
    public int cfgID;
    private PropUnit _showProp;
    /// <summary>
    /// 展示的道具
    /// </summary>
    public PropUnit showProp
    {
        get { return this._showProp; }
        set { this._showProp = value; }
    }
    /// <summary>
    /// 是不是要显示UI特效
    /// </summary>
    /// <returns></returns>
    public bool isShowUIEff()
    {
        // A First-type prop always shows the effect. A Second-type prop shows it only when its
        // cfgID is 1008 or below.
        return this.type == NationalType.First || (this.type == NationalType.Second && ((this.cfgID <= 1008) ? true : false));
    }

    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        // cfgID is left unchanged.
        this._showProp = null;
        this.type = NationalType.Error;
        this.leftCount = 0;
        this.maxTimes = 0;
        this.activityID = 0;
    }

}
