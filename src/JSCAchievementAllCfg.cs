
/// <summary>
/// Init copies _info[0..4] into the fields in declaration order: name stays text, and the other
/// four use int.Parse, which throws on non-numeric input.
/// </summary>
public class JSCAchievementAllCfg : JsCfgBase
{
    public int id;
    public int eAchievementType;
    public string name;
    public int Maxlevel;
    public int fucntion_ID;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        eAchievementType = int.Parse(_info[index++]);
        name = _info[index++];
        Maxlevel = int.Parse(_info[index++]);
        fucntion_ID = int.Parse(_info[index++]);
        
    }


}
