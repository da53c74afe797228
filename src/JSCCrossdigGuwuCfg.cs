/// <summary>
/// 自动生成的跨服勘探矿区鼓舞配置表数据类
/// </summary>
public class JSCCrossdigGuwuCfg : JsCfgBase
{
    public int id;
    public int guwu_times;
    public int guwu_cos;
    public int guwu_cos_T;
    public string guwu_bonus;
    public string guwu_growup;
    /// <summary>
    /// Init reads six columns. The first four are integers, while guwu_bonus and guwu_growup are
    /// stored as raw text and not split or parsed here.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        guwu_times = int.Parse(_info[_n++]);
        guwu_cos = int.Parse(_info[_n++]);
        guwu_cos_T = int.Parse(_info[_n++]);
        guwu_bonus = _info[_n++];
        guwu_growup = _info[_n++];
    }
}
