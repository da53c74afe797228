/// <summary>
/// A win-count ranking reward of the camp fight: the rank and up to four items. No table or caller
/// fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCWinScoreRewardCfg : JsCfgBase
{
    public int id;
    public int Rank;
    public int Item1_ID;
    public int Item1_Num;
    public int Item2_ID;
    public int Item2_Num;
    public int Item3_ID;
    public int Item3_Num;
    public int Item4_ID;
    public int Item4_Num;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        Rank = int.Parse(_info[index++]);
        Item1_ID = int.Parse(_info[index++]);
        Item1_Num = int.Parse(_info[index++]);
        Item2_ID = int.Parse(_info[index++]);
        Item2_Num = int.Parse(_info[index++]);
        Item3_ID = int.Parse(_info[index++]);
        Item3_Num = int.Parse(_info[index++]);
        Item4_ID = int.Parse(_info[index++]);
        Item4_Num = int.Parse(_info[index++]);
    }
}
