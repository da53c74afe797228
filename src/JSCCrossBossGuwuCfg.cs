/// <summary>
/// 自动生成的跨服乱斗鼓舞配置数据类
/// </summary>
public class JSCCrossBossGuwuCfg : JsCfgBase
{
    public int id;
    public int guwu_times;
    public int guwu_cos;
    public int guwu_up;
    /// <summary>
    /// Init parses four integer columns in declared order. Because _n only moves forward, swapping
    /// two field lines would silently swap their values.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        guwu_times = int.Parse(_info[_n++]);
        guwu_cos = int.Parse(_info[_n++]);
        guwu_up = int.Parse(_info[_n++]);
    }
}
