/// <summary>
/// 自动生成的跨服乱城战关卡表数据类
/// </summary>
public class JSCCrossCityLocationCfg : JsCfgBase
{
    public int id;
    public int location_x;
    public int location_y;
    public string location_icon;
    public int screen_x;
    public int screen_y;
    public string location;
    public int screen_x1;
    public int screen_y2;
    public int aaa;
    public int bbb;
    public int ccc;
    public int ddd;
    /// <summary>
    /// Init reads thirteen columns in declared order. location_icon and location are kept as text,
    /// and the other eleven go through int.Parse.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        location_x = int.Parse(_info[_n++]);
        location_y = int.Parse(_info[_n++]);
        location_icon = _info[_n++];
        screen_x = int.Parse(_info[_n++]);
        screen_y = int.Parse(_info[_n++]);
        location = _info[_n++];
        screen_x1 = int.Parse(_info[_n++]);
        screen_y2 = int.Parse(_info[_n++]);
        // aaa, bbb, ccc and ddd sit at zero-based columns 9 to 12, so a row must carry all
        // thirteen entries.
        aaa = int.Parse(_info[_n++]);
        bbb = int.Parse(_info[_n++]);
        ccc = int.Parse(_info[_n++]);
        ddd = int.Parse(_info[_n++]);
    }
}
