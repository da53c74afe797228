/// <summary>
/// 自动生成的跨服乱斗归属鼓舞配置数据类
/// </summary>
public class JSCCrossBossGuishuCfg : JsCfgBase
{
    public int id;
    public int buff_type;
    public int buff_up;
    /// <summary>
    /// Init reads three integer columns: id, then buff_type, then buff_up. A fourth column, if
    /// present, is ignored.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        buff_type = int.Parse(_info[_n++]);
        buff_up = int.Parse(_info[_n++]);
    }
}
