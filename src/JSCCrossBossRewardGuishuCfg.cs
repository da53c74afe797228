/// <summary>
/// 自动生成的跨服乱斗归属奖励配置数据类
/// </summary>
public class JSCCrossBossRewardGuishuCfg : JsCfgBase
{
    public int id;
    public int rrewardNumank;
    public int reward1;
    public int reward1_num;
    public int reward2;
    public int reward2_num;
    public int reward3;
    public int reward3_num;
    public int reward4;
    public int reward4_num;
    public string des;
    /// <summary>
    /// Init reads eleven columns. Unlike the tables that carry min and max, rrewardNumank follows
    /// id directly, so the reward pairs start at zero-based column 2.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        rrewardNumank = int.Parse(_info[_n++]);
        reward1 = int.Parse(_info[_n++]);
        reward1_num = int.Parse(_info[_n++]);
        reward2 = int.Parse(_info[_n++]);
        reward2_num = int.Parse(_info[_n++]);
        reward3 = int.Parse(_info[_n++]);
        reward3_num = int.Parse(_info[_n++]);
        reward4 = int.Parse(_info[_n++]);
        reward4_num = int.Parse(_info[_n++]);
        // des is the only text column and comes last, at column 10.
        des = _info[_n++];
    }
}
