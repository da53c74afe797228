/// <summary>
/// 自动生成的跨服乱斗掉落箱子配置数据类
/// </summary>
public class JSCCrossBossDropBoxCfg : JsCfgBase
{
    public int id;
    public int item_id;
    public int drop_num;
    /// <summary>
    /// drop_per_text is kept as text, so unlike the other columns it may hold any characters, or be
    /// empty, without failing the load.
    /// </summary>
    public string drop_per_text;
    public int server_num;
    public int if_show_all;
    public int if_limit_num;
    public int show_order;
    /// <summary>
    /// Init reads eight columns in declared order.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        item_id = int.Parse(_info[_n++]);
        drop_num = int.Parse(_info[_n++]);
        drop_per_text = _info[_n++];
        server_num = int.Parse(_info[_n++]);
        if_show_all = int.Parse(_info[_n++]);
        if_limit_num = int.Parse(_info[_n++]);
        show_order = int.Parse(_info[_n++]);
    }
}
