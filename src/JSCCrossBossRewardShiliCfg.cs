/// <summary>
/// 自动生成的跨服乱斗势力排名奖励配置数据类
/// </summary>
public class JSCCrossBossRewardShiliCfg : JsCfgBase
{
    public int id;
    public int min;
    public int max;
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
    /// Init reads thirteen columns with the same layout as JSCCrossBossRewardGerenCfg: id, min,
    /// max, rrewardNumank, four item/amount pairs, then des.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        min = int.Parse(_info[_n++]);
        max = int.Parse(_info[_n++]);
        rrewardNumank = int.Parse(_info[_n++]);
        // Each rewardN is followed directly by its rewardN_num, so counting from zero, reward1 is
        // column 4 and reward4_num is column 11.
        reward1 = int.Parse(_info[_n++]);
        reward1_num = int.Parse(_info[_n++]);
        reward2 = int.Parse(_info[_n++]);
        reward2_num = int.Parse(_info[_n++]);
        reward3 = int.Parse(_info[_n++]);
        reward3_num = int.Parse(_info[_n++]);
        reward4 = int.Parse(_info[_n++]);
        reward4_num = int.Parse(_info[_n++]);
        des = _info[_n++];
    }
}
