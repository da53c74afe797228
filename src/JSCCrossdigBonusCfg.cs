/// <summary>
/// 自动生成的跨服勘探奖励倍数配置表数据类
/// </summary>
public class JSCCrossdigBonusCfg : JsCfgBase
{
    public int id;
    public int rank_start;
    public int rank_end;
    public int reward1_id;
    public int reward1_nb;
    public int reward2_id;
    public int reward2_nb;
    public int reward3_id;
    public int reward3_nb;
    public int reward4_id;
    public int reward4_nb;
    /// <summary>
    /// Init reads eleven integer columns: id, rank_start, rank_end and four reward id/nb pairs.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        // rank_start and rank_end are read as given. Init does not check that the start is at most
        // the end, nor that ranges in different rows do not overlap.
        rank_start = int.Parse(_info[_n++]);
        rank_end = int.Parse(_info[_n++]);
        reward1_id = int.Parse(_info[_n++]);
        reward1_nb = int.Parse(_info[_n++]);
        reward2_id = int.Parse(_info[_n++]);
        reward2_nb = int.Parse(_info[_n++]);
        reward3_id = int.Parse(_info[_n++]);
        reward3_nb = int.Parse(_info[_n++]);
        reward4_id = int.Parse(_info[_n++]);
        reward4_nb = int.Parse(_info[_n++]);
    }
}
