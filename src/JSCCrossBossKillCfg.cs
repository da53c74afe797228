/// <summary>
/// 自动生成的跨服乱斗被杀公告配置数据类
/// </summary>
public class JSCCrossBossKillCfg : JsCfgBase
{
    public int id;
    public int killed_min;
    public int killed_max;
    public int is_named;
    /// <summary>
    /// killed_name is the only text column. It is stored unchanged, so an empty cell yields an
    /// empty string rather than an exception.
    /// </summary>
    public string killed_name;
    public int info;
    /// <summary>
    /// Init reads six columns in declared order.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        killed_min = int.Parse(_info[_n++]);
        killed_max = int.Parse(_info[_n++]);
        is_named = int.Parse(_info[_n++]);
        killed_name = _info[_n++];
        info = int.Parse(_info[_n++]);
    }
}
