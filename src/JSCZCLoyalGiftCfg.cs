/// <summary>
/// A loyalty gift: its item, country, the level it needs and the loyalty it gives to each camp. No
/// table or caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCLoyalGiftCfg : JsCfgBase
{
    public int id;
    public int item_id;
    public int country;
    public int level;
    public int wei_add;
    public int shu_add;
    public int wu_add;
    public int qun_add;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        item_id = int.Parse(_info[index++]);
        country = int.Parse(_info[index++]);
        level = int.Parse(_info[index++]);
        wei_add = int.Parse(_info[index++]);
        shu_add = int.Parse(_info[index++]);
        wu_add = int.Parse(_info[index++]);
        qun_add = int.Parse(_info[index++]);
    }
}
