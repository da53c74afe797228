/// <summary>
/// 自动生成的跨服战竞技队伍排名配置表数据类
/// </summary>
public class JSCCrosspvpBonusCfg : JsCfgBase
{
    public int id;
    public int teamid;
    public int rank_start;
    public int rank_end;
    public int reward1_id;
    public int reward1_nb;
    public int reward2_id;
    public int reward2_nb;
    public int reward3_id;
    public int reward3_nb;
    /// <summary>
    /// Init reads ten integer columns: id, teamid, rank_start, rank_end and three reward id/nb
    /// pairs.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        teamid = int.Parse(_info[_n++]);
        // teamid comes before the rank range, so rank_start is column 2 here rather than column 1
        // as in JSCCrossdigBonusCfg.
        rank_start = int.Parse(_info[_n++]);
        rank_end = int.Parse(_info[_n++]);
        reward1_id = int.Parse(_info[_n++]);
        reward1_nb = int.Parse(_info[_n++]);
        reward2_id = int.Parse(_info[_n++]);
        reward2_nb = int.Parse(_info[_n++]);
        reward3_id = int.Parse(_info[_n++]);
        reward3_nb = int.Parse(_info[_n++]);
    }
}
