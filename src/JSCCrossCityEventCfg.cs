/// <summary>
/// 自动生成的跨服乱城战随机事件表数据类
/// </summary>
public class JSCCrossCityEventCfg : JsCfgBase
{
    public int id;
    public int eventtype;
    public int chance;
    public string name;
    public int time;
    public int value;
    /// <summary>
    /// boxchance and boxid_num stay as raw strings, so their contents are not validated when the
    /// row loads.
    /// </summary>
    public string boxchance;
    public string boxid_num;
    public string tips;
    /// <summary>
    /// Init reads nine columns, of which id, eventtype, chance, time and value are integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        eventtype = int.Parse(_info[_n++]);
        chance = int.Parse(_info[_n++]);
        name = _info[_n++];
        time = int.Parse(_info[_n++]);
        value = int.Parse(_info[_n++]);
        boxchance = _info[_n++];
        boxid_num = _info[_n++];
        tips = _info[_n++];
    }
}
