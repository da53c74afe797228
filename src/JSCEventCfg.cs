/// <summary>
/// One event row. Its begin and end times are kept as raw strings with no date parsing, so the
/// format is set by the consumers.
/// </summary>
public class JSCEventCfg : JsCfgBase
{
    /// <summary>
    /// 字段1
    /// </summary>
    public int id;
    /// <summary>
    /// 活動ID
    /// </summary>
    public int type;
    /// <summary>
    /// 英雄名
    /// </summary>
    public string name;
    /// <summary>
    /// 排序
    /// </summary>
    public int order;
    /// <summary>
    /// 开启条件
    /// </summary>
    public string openingcondition;
    /// <summary>
    /// 开始时间
    /// </summary>
    public string begintime;
    /// <summary>
    /// 结束时间
    /// </summary>
    public string endtime;
    /// <summary>
    /// 描述
    /// </summary>
    public string des;

    /// <summary>
    /// This reads eight columns in order. Only the id, type and order must parse as integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        name = _info[i++];
        order = int.Parse(_info[i++]);
        openingcondition = _info[i++];
        begintime = _info[i++];
        endtime = _info[i++];
        des = _info[i++];
    }
}
