
/// <summary>
/// Init reads fourteen columns in declaration order: id, item_id, item_num and gift_num, four
/// itemN/itemN_number pairs, activityId, and finally show_text kept as text. The thirteen numeric
/// columns use int.Parse, which throws on non-integer text or on values beyond the int range such
/// as "3000000000"; show_text is copied as given.
/// </summary>
public class JSCActivityConsumeRebateCfg : JsCfgBase
{

    public int id;
    public int item_id;
    public int item_num;
    public int gift_num;
    public int item1;
    public int item1_number;
    public int item2;
    public int item2_number;
    public int item3;
    public int item3_number;
    public int item4;
    public int item4_number;
    public int activityId;
    public string show_text;

    public override void Init(string[] _info)
    {
        int index = 0;
            id = int.Parse(_info[index++]);
            item_id = int.Parse(_info[index++]);
            item_num = int.Parse(_info[index++]);
            gift_num = int.Parse(_info[index++]);
            item1 = int.Parse(_info[index++]);
            item1_number = int.Parse(_info[index++]);
            item2 = int.Parse(_info[index++]);
            item2_number = int.Parse(_info[index++]);
            item3 = int.Parse(_info[index++]);
            item3_number = int.Parse(_info[index++]);
            item4 = int.Parse(_info[index++]);
            item4_number = int.Parse(_info[index++]);
            activityId = int.Parse(_info[index++]);
            show_text = _info[index++];
    }
}
