/// <summary>
/// 自动生成的跨服勘探矿山描述表数据类
/// </summary>
public class JSCCrossdigMineraldesCfg : JsCfgBase
{
    public int id;
    public int total_nb;
    public int output_se;
    /// <summary>
    /// Init reads id, total_nb and output_se as integers. A non-numeric cell throws FormatException
    /// from int.Parse.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        total_nb = int.Parse(_info[_n++]);
        output_se = int.Parse(_info[_n++]);
    }
}
