/// <summary>
/// 自动生成的跨服乱斗掉落配置数据类
/// </summary>
public class JSCCrossBossDropCfg : JsCfgBase
{
    public int id;
    public int hit_times;
    public int drop_per;
    public int drop_num;
    /// <summary>
    /// box_typeN and box_perN come as five adjacent pairs, so box_type1 sits at zero-based column 4
    /// and box_per5 at column 13.
    /// </summary>
    public int box_type1;
    public int box_per1;
    public int box_type2;
    public int box_per2;
    public int box_type3;
    public int box_per3;
    public int box_type4;
    public int box_per4;
    public int box_type5;
    public int box_per5;
    public int check;
    /// <summary>
    /// Init parses all fifteen columns as int, with check last at column 14. A row of only fourteen
    /// entries throws IndexOutOfRangeException on that final read.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        hit_times = int.Parse(_info[_n++]);
        drop_per = int.Parse(_info[_n++]);
        drop_num = int.Parse(_info[_n++]);
        box_type1 = int.Parse(_info[_n++]);
        box_per1 = int.Parse(_info[_n++]);
        box_type2 = int.Parse(_info[_n++]);
        box_per2 = int.Parse(_info[_n++]);
        box_type3 = int.Parse(_info[_n++]);
        box_per3 = int.Parse(_info[_n++]);
        box_type4 = int.Parse(_info[_n++]);
        box_per4 = int.Parse(_info[_n++]);
        box_type5 = int.Parse(_info[_n++]);
        box_per5 = int.Parse(_info[_n++]);
        check = int.Parse(_info[_n++]);
    }
}
