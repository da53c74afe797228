
/// <summary>
/// Init parses three columns into id, battle_times and exp; for "4","10","50" that yields 4, 10 and
/// 50.
/// </summary>
public class JSCAchievementMingrentangCfg : JsCfgBase
{
    public int id;
    public int battle_times;
    public int exp;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            battle_times = int.Parse(_info[index++]);
            exp = int.Parse(_info[index++]);
    }
        

}
