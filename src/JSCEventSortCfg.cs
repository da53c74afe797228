/// <summary>
/// One event sort row mapping an event type and name to a rank.
/// </summary>
public class JSCEventSortCfg : JsCfgBase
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
    /// 名字
    /// </summary>
    public string name;
    /// <summary>
    /// 排名
    /// </summary>
    public int rank;
    /// <summary>
    /// This reads four columns. The rank must be an integer, and duplicate ranks are not rejected
    /// here.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        name = _info[i++];
        rank = int.Parse(_info[i++]);
    }
}
