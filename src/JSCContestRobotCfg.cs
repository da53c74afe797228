/// <summary>
/// 官职机器人表
/// </summary>
public class JSCContestRobotCfg : JsCfgBase
{
    public int id;
    public string name;
    public string head;
    public int level;
    public int viplv;
    public int nation;
    public string office;
    public int checkid;
    public int PlaceLv;
    public int Power;
    public int MonsterLv;
    public int Monster1_ID;
    public int Monster2_ID;
    public int Monster3_ID;
    public int Monster4_ID;
    public int power_1;
    public int power_2;
    public int power_3;
    public int power_4;
    /// <summary>
    /// Init copies nineteen columns in order. name, head and office stay as strings, and the other
    /// sixteen are parsed with int.Parse.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        name = _info[_n++];
        head = _info[_n++];
        level = int.Parse(_info[_n++]);
        viplv = int.Parse(_info[_n++]);
        nation = int.Parse(_info[_n++]);
        office = _info[_n++];
        checkid = int.Parse(_info[_n++]);
        PlaceLv = int.Parse(_info[_n++]);
        Power = int.Parse(_info[_n++]);
        MonsterLv = int.Parse(_info[_n++]);
        // The four Monster IDs are read before the four power values rather than in ID/power
        // pairs. Counting from zero, Monster1_ID is column 11 and power_1 is column 15.
        Monster1_ID = int.Parse(_info[_n++]);
        Monster2_ID = int.Parse(_info[_n++]);
        Monster3_ID = int.Parse(_info[_n++]);
        Monster4_ID = int.Parse(_info[_n++]);
        power_1 = int.Parse(_info[_n++]);
        power_2 = int.Parse(_info[_n++]);
        power_3 = int.Parse(_info[_n++]);
        power_4 = int.Parse(_info[_n++]);
    }
}
