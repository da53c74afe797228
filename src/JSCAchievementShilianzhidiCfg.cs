
/// <summary>
/// Init turns the first three _info strings into id, clearance and exp; reordering the lines here
/// shifts every later column.
/// </summary>
public class JSCAchievementShilianzhidiCfg : JsCfgBase
{
    public int id;
    public int clearance;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            clearance = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}
