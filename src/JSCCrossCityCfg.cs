/// <summary>
/// 自动生成的跨服争霸城池表数据类
/// </summary>
public class JSCCrossCityCfg : JsCfgBase
{
    public int id;
    public int citytype;
    public string cityname;
    public int cityreward;
    public int city_x;
    public int city_y;
    public string iconname;
    public int ifbroadcast;
    /// <summary>
    /// The three extrareward columns and extra_robreward are copied as plain strings, and any
    /// structure inside them is not parsed here.
    /// </summary>
    public string extrareward_7h;
    public string extrareward_14h;
    public string extrareward_21h;
    public string extra_robreward;
    public int fogprice;
    public int screen_x;
    public int screen_y;
    public string location;
    public int screen_x1;
    public int screen_y2;
    public int citytype1;
    /// <summary>
    /// aaa, bbb, ccc and ddd are the last four columns, zero-based 19 to 22, and are parsed as
    /// integers like the rest.
    /// </summary>
    public int aaa;
    public int bbb;
    public int ccc;
    public int ddd;
    /// <summary>
    /// Init reads twenty-three columns in declared order. Seven text columns are stored as they are
    /// and sixteen go through int.Parse, so one blank numeric cell aborts the whole row.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        citytype = int.Parse(_info[_n++]);
        cityname = _info[_n++];
        cityreward = int.Parse(_info[_n++]);
        city_x = int.Parse(_info[_n++]);
        city_y = int.Parse(_info[_n++]);
        iconname = _info[_n++];
        ifbroadcast = int.Parse(_info[_n++]);
        extrareward_7h = _info[_n++];
        extrareward_14h = _info[_n++];
        extrareward_21h = _info[_n++];
        extra_robreward = _info[_n++];
        fogprice = int.Parse(_info[_n++]);
        screen_x = int.Parse(_info[_n++]);
        screen_y = int.Parse(_info[_n++]);
        location = _info[_n++];
        screen_x1 = int.Parse(_info[_n++]);
        screen_y2 = int.Parse(_info[_n++]);
        citytype1 = int.Parse(_info[_n++]);
        aaa = int.Parse(_info[_n++]);
        bbb = int.Parse(_info[_n++]);
        ccc = int.Parse(_info[_n++]);
        ddd = int.Parse(_info[_n++]);
    }
}
