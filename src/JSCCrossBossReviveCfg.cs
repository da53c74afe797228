/// <summary>
/// 自动生成的跨服乱斗复活修改时间配置数据类
/// </summary>
public class JSCCrossBossReviveCfg : JsCfgBase
{
    public int id;
    public int min;
    public int max;
    public int revive_ost;
    /// <summary>
    /// Init reads id, min, max and revive_ost as integers in that order, with no range check
    /// between min and max.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        min = int.Parse(_info[_n++]);
        max = int.Parse(_info[_n++]);
        revive_ost = int.Parse(_info[_n++]);
    }
}
