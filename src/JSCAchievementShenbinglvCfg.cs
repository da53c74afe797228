
/// <summary>
/// Init parses id, shenbing_level and exp from the first three _info entries; a null entry makes
/// int.Parse throw.
/// </summary>
public class JSCAchievementShenbinglvCfg : JsCfgBase
{
    public int id;
    public int shenbing_level;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            shenbing_level = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}
