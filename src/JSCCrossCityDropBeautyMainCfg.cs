/// <summary>
/// 自动生成的跨服乱城战神级道具掉落数据类
/// </summary>
public class JSCCrossCityDropBeautyMainCfg : JsCfgBase
{
    public int id;
    public int citytype;
    public int occupy_time;
    /// <summary>
    /// beauty_rate is kept as a string and not parsed here. Init reads five columns in order.
    /// </summary>
    public string beauty_rate;
    public string des;
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        citytype = int.Parse(_info[_n++]);
        occupy_time = int.Parse(_info[_n++]);
        beauty_rate = _info[_n++];
        des = _info[_n++];
    }
}
