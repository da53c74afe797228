
/// <summary>
/// Init parses seven integer columns from _info in the order the fields are declared; for example
/// "1","5","200","30","400","10","12" gives id 1, level 5, exp 200 and so on through phy_def 12.
/// </summary>
public class JSCAchievementCfg : JsCfgBase
{
    public int id;
    public int level;
    public int exp;
    public int attack;
    public int life;
    public int magic_def;
    public int phy_def;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            level = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
            attack = int.Parse(_info[index++]);
            life = int.Parse(_info[index++]);
            magic_def = int.Parse(_info[index++]);
            phy_def = int.Parse(_info[index++]);
    }
        

}
