/// <summary>
/// 每日任务配置表数据类
/// </summary>
public class JSCDailytaskCfg : JsCfgBase
{
    public int id;
    public int icontype;
    public string icon;
    public string name;
    public string content;
    public int mtype;
    public int paramater1;
    public int paramater2;
    public int reward1;
    public int reward1count;
    public int reward2;
    public int reward2count;
    public int reward3;
    public int reward3count;
    public int activepoint;
    public int copper;
    public int pyenergy;
    public int spenergy;
    public int Gold;
    /// <summary>
    /// start_time and close_time are kept as raw strings, so no time format is checked when a row
    /// loads.
    /// </summary>
    public string start_time;
    public string close_time;
    public int start_level;
    public int jump;
    public int smallType;
    /// <summary>
    /// Init reads twenty-four columns in declared order. Five are text and nineteen go through
    /// int.Parse, so a blank numeric cell throws and the fields after it are left unfilled.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        icontype = int.Parse(_info[_n++]);
        icon = _info[_n++];
        name = _info[_n++];
        content = _info[_n++];
        mtype = int.Parse(_info[_n++]);
        paramater1 = int.Parse(_info[_n++]);
        paramater2 = int.Parse(_info[_n++]);
        // Three reward/count pairs follow paramater1 and paramater2, at zero-based columns 8 to
        // 13.
        reward1 = int.Parse(_info[_n++]);
        reward1count = int.Parse(_info[_n++]);
        reward2 = int.Parse(_info[_n++]);
        reward2count = int.Parse(_info[_n++]);
        reward3 = int.Parse(_info[_n++]);
        reward3count = int.Parse(_info[_n++]);
        // activepoint through Gold are five plain integers, read one after another before the two
        // time strings.
        activepoint = int.Parse(_info[_n++]);
        copper = int.Parse(_info[_n++]);
        pyenergy = int.Parse(_info[_n++]);
        spenergy = int.Parse(_info[_n++]);
        Gold = int.Parse(_info[_n++]);
        start_time = _info[_n++];
        close_time = _info[_n++];
        start_level = int.Parse(_info[_n++]);
        jump = int.Parse(_info[_n++]);
        smallType = int.Parse(_info[_n++]);
    }
}
