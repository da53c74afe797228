
/// <summary>
/// Init fills id, zhanhun_level and exp from _info[0..2]; each call overwrites the previous values
/// on the same instance.
/// </summary>
public class JSCAchievementZhanhunCfg : JsCfgBase
{
    public int id;
    public int zhanhun_level;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            zhanhun_level = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}
