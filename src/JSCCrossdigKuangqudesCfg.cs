/// <summary>
/// 自动生成的跨服勘探矿区描述表数据类
/// </summary>
public class JSCCrossdigKuangqudesCfg : JsCfgBase
{
    public int id;
    public int star;
    public string name;
    public string icon;
    public int reward1_id;
    public int reward1_nb;
    public int reward2_id;
    public int reward2_nb;
    public int reward3_id;
    public int reward3_nb;
    /// <summary>
    /// Init reads ten columns. name and icon are text at zero-based columns 2 and 3, and the other
    /// eight are integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        star = int.Parse(_info[_n++]);
        name = _info[_n++];
        icon = _info[_n++];
        // Three reward id/nb pairs follow, so reward1_id is column 4 and reward3_nb is column 9.
        reward1_id = int.Parse(_info[_n++]);
        reward1_nb = int.Parse(_info[_n++]);
        reward2_id = int.Parse(_info[_n++]);
        reward2_nb = int.Parse(_info[_n++]);
        reward3_id = int.Parse(_info[_n++]);
        reward3_nb = int.Parse(_info[_n++]);
    }
}
