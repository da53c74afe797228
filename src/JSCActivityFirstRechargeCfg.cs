
/// <summary>
/// Init reads fourteen columns: id, days, TotalRecharge, rewardNum, four itemID/itemNum pairs at
/// positions 4 to 11, then show_text and bgPic as raw text at 12 and 13. The twelve numeric columns
/// go through int.Parse, which throws on blank or decimal text; the two string columns are copied
/// unchanged, so an empty bgPic stays empty.
/// </summary>
public class JSCActivityFirstRechargeCfg : JsCfgBase
{

    public int id;
    public int days;
    public int TotalRecharge;
    public int rewardNum;
    public int itemID1;
    public int itemNum1;
    public int itemID2;
    public int itemNum2;
    public int itemID3;
    public int itemNum3;
    public int itemID4;
    public int itemNum4;
    public string show_text;
    public string bgPic;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            days = int.Parse(_info[index++]);
            TotalRecharge = int.Parse(_info[index++]);
            rewardNum = int.Parse(_info[index++]);
            itemID1 = int.Parse(_info[index++]);
            itemNum1 = int.Parse(_info[index++]);
            itemID2 = int.Parse(_info[index++]);
            itemNum2 = int.Parse(_info[index++]);
            itemID3 = int.Parse(_info[index++]);
            itemNum3 = int.Parse(_info[index++]); 
            itemID4 = int.Parse(_info[index++]);
            itemNum4 = int.Parse(_info[index++]);
            show_text = _info[index++];
            bgPic = _info[index++]; ;   
    }
}
