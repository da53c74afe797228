/// <summary>
/// 自动生成的跨服勘探矿山配置表数据类
/// </summary>
public class JSCCrossdigMineralCfg : JsCfgBase
{
    public int id;
    public int area_id;
    public int mineral_id;
    public int seat_id;
    /// <summary>
    /// Init reads four integer columns. mineral_id sits between area_id and seat_id, which
    /// JSCCrossdigKuangquCfg reads without it.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        area_id = int.Parse(_info[_n++]);
        mineral_id = int.Parse(_info[_n++]);
        seat_id = int.Parse(_info[_n++]);
    }
}
