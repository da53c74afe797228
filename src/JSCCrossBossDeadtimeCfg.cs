/// <summary>
/// 自动生成的跨服乱斗基础复活时间配置数据类
/// </summary>
public class JSCCrossBossDeadtimeCfg : JsCfgBase
{
    public int id;
    public int min;
    public int max;
    public int dead_time;
    /// <summary>
    /// Init reads id, min, max and dead_time as integers. Nothing here checks that min is not
    /// greater than max.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        min = int.Parse(_info[_n++]);
        max = int.Parse(_info[_n++]);
        dead_time = int.Parse(_info[_n++]);
    }
}
