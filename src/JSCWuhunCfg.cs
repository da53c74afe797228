/// <summary>
/// One war-soul level: the item it costs, the soul maximum, the chance thresholds and the attribute
/// bonuses. No table or caller fixes the column order; the columns follow the order of the fields
/// below.
/// </summary>
public class JSCWuhunCfg : JsCfgBase
{
    public int id;
    public int item_id;
    public int item_use;
    public int wuhun_maximum;
    public int low_prob;
    public int medium_prob;
    public int high_prob;
    public int max_prob;
    public int attack_add;
    public int hp_add;
    public int phydef_add;
    public int magdef_add;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        item_id = int.Parse(_info[index++]);
        item_use = int.Parse(_info[index++]);
        wuhun_maximum = int.Parse(_info[index++]);
        low_prob = int.Parse(_info[index++]);
        medium_prob = int.Parse(_info[index++]);
        high_prob = int.Parse(_info[index++]);
        max_prob = int.Parse(_info[index++]);
        attack_add = int.Parse(_info[index++]);
        hp_add = int.Parse(_info[index++]);
        phydef_add = int.Parse(_info[index++]);
        magdef_add = int.Parse(_info[index++]);
    }
}
