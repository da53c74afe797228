/// <summary>
/// 自动生成的城池奖励配置数据类
/// </summary>
public class JSCCityRewardsCfg : JsCfgBase
{
    public int id;
    public int city;
    public int rank;
    public int itemid;
    public int itemnum;
    /// <summary>
    /// Init reads five columns in order, each through int.Parse. A row with fewer than five entries
    /// throws IndexOutOfRangeException, and any extra entries are ignored.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        city = int.Parse(_info[_n++]);
        rank = int.Parse(_info[_n++]);
        itemid = int.Parse(_info[_n++]);
        itemnum = int.Parse(_info[_n++]);
    }
}
