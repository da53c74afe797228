/// <summary>
/// 自动生成的跨服勘探矿区表数据类
/// </summary>
public class JSCCrossdigKuangquCfg : JsCfgBase
{
    public int id;
    public int area_id;
    public int seat_id;
    /// <summary>
    /// Init reads three integer columns, id, area_id and seat_id, in that order, and ignores any
    /// extra columns.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        area_id = int.Parse(_info[_n++]);
        seat_id = int.Parse(_info[_n++]);
    }
}
