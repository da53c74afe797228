/// <summary>
/// The auto-push time of one VIP level. No table or caller fixes the column order; the columns
/// follow the order of the fields below.
/// </summary>
public class JSCZidongtuituCfg : JsCfgBase
{
    public int id;
    public int vip_level;
    public int per_pass_time;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        vip_level = int.Parse(_info[index++]);
        per_pass_time = int.Parse(_info[index++]);
    }
}
