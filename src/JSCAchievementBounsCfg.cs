
/// <summary>
/// Init reads eight integer columns from _info in field order, so three reward id/nb pairs follow
/// id and level; fewer than eight entries throws IndexOutOfRangeException, and extra entries are
/// ignored.
/// </summary>
public class JSCAchievementBounsCfg : JsCfgBase
{
    public int id;
    public int level;
    public int reward1_id;
    public int reward1_nb;
    public int reward2_id;
    public int reward2_nb;
    public int reward3_id;
    public int reward3_nb;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        level = int.Parse(_info[index++]);
        reward1_id = int.Parse(_info[index++]);
        reward1_nb = int.Parse(_info[index++]);
        reward2_id = int.Parse(_info[index++]);
        reward2_nb = int.Parse(_info[index++]);
        reward3_id = int.Parse(_info[index++]);
        reward3_nb = int.Parse(_info[index++]);        
    }


}
