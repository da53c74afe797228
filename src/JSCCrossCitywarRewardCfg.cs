/// <summary>
/// 自动生成的跨服乱城战荣誉奖励配置数据类
/// </summary>
public class JSCCrossCitywarRewardCfg : JsCfgBase
{
    public int id;
    public int rank;
    public int reward1;
    public int reward1_num;
    public int reward2;
    public int reward2_num;
    public int reward3;
    public int reward3_num;
    public int reward4;
    public int reward4_num;
    /// <summary>
    /// Init reads ten integer columns: id, rank, then four reward/amount pairs.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        rank = int.Parse(_info[_n++]);
        // Each pair is item then count, so counting from zero, reward1 is column 2 and reward4_num
        // is column 9. A row missing a pair throws IndexOutOfRangeException.
        reward1 = int.Parse(_info[_n++]);
        reward1_num = int.Parse(_info[_n++]);
        reward2 = int.Parse(_info[_n++]);
        reward2_num = int.Parse(_info[_n++]);
        reward3 = int.Parse(_info[_n++]);
        reward3_num = int.Parse(_info[_n++]);
        reward4 = int.Parse(_info[_n++]);
        reward4_num = int.Parse(_info[_n++]);
    }
}
