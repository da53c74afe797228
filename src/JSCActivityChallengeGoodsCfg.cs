
/// <summary>
/// Init parses thirteen integer columns from _info in declaration order: id, aid, RewardNum, then
/// four Item ID/Num pairs, then discount and presentprice. Every column goes through int.Parse, so
/// a blank cell throws FormatException and the row is not loaded. Example: with Item1 at positions
/// 3 and 4, "1001","5" gives Item1_ID 1001 and Item1_Num 5.
/// </summary>
public class JSCActivityChallengeGoodsCfg : JsCfgBase
{

    public int id;
    public int aid;
    public int RewardNum;
    public int Item1_ID;
    public int Item1_Num;
    public int Item2_ID;
    public int Item2_Num;
    public int Item3_ID;
    public int Item3_Num;
    public int Item4_ID;
    public int Item4_Num;
    public int discount;
    public int presentprice;
    

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
        aid = int.Parse(_info[index++]);
            RewardNum = int.Parse(_info[index++]);
            Item1_ID = int.Parse(_info[index++]);
            Item1_Num = int.Parse(_info[index++]);
            Item2_ID = int.Parse(_info[index++]);
            Item2_Num = int.Parse(_info[index++]);
            Item3_ID = int.Parse(_info[index++]);
            Item3_Num = int.Parse(_info[index++]);
            Item4_ID = int.Parse(_info[index++]);
            Item4_Num = int.Parse(_info[index++]);
            discount = int.Parse(_info[index++]);
            presentprice = int.Parse(_info[index++]);

    }
}
