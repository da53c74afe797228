/// <summary>
/// 自动生成的跨服乱斗掉落保底配置数据类
/// </summary>
public class JSCCrossBossDropMinimumCfg : JsCfgBase
{
    public int id;
    public int hit_times;
    public int check_box;
    public int check_num;
    public int minimum_box;
    public int minimum_num;
    /// <summary>
    /// Init reads six integer columns in declared order. Any non-numeric cell, including an empty
    /// one, makes int.Parse throw, so every column needs a number.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        hit_times = int.Parse(_info[_n++]);
        check_box = int.Parse(_info[_n++]);
        check_num = int.Parse(_info[_n++]);
        minimum_box = int.Parse(_info[_n++]);
        minimum_num = int.Parse(_info[_n++]);
    }
}
