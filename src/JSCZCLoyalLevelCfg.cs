/// <summary>
/// One loyalty level: the loyalty it needs, the running total, the soul slots and the office bonus.
/// No table or caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCLoyalLevelCfg : JsCfgBase
{
    public int id;
    public int loyal_need;
    public int loyal_total;
    public int soul_num;
    public int gz_add;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        loyal_need = int.Parse(_info[index++]);
        loyal_total = int.Parse(_info[index++]);
        soul_num = int.Parse(_info[index++]);
        gz_add = int.Parse(_info[index++]);
    }
}
