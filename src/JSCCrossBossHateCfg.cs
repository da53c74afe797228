/// <summary>
/// 自动生成的跨服乱斗被杀仇恨值配置数据类
/// </summary>
public class JSCCrossBossHateCfg : JsCfgBase
{
    public int id;
    public int kill_times_start;
    public int kill_times_end;
    public int hurt_per;
    /// <summary>
    /// Init reads four integers. kill_times_start and kill_times_end are taken as given, with no
    /// check that the start does not exceed the end.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        kill_times_start = int.Parse(_info[_n++]);
        kill_times_end = int.Parse(_info[_n++]);
        hurt_per = int.Parse(_info[_n++]);
    }
}
