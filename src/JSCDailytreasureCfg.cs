/// <summary>
/// 自动生成的每日宝箱数据类
/// </summary>
public class JSCDailytreasureCfg : JsCfgBase
{
    public int id;
    public int activeness;
    public int treasureID;
    /// <summary>
    /// Init reads three integer columns: id, activeness and treasureID. Nothing checks that
    /// activeness values rise from one row to the next.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        activeness = int.Parse(_info[_n++]);
        treasureID = int.Parse(_info[_n++]);
    }
}
