/// <summary>
/// The exploration purchases and resets of one VIP level. No table or caller fixes the column
/// order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCVipCfg : JsCfgBase
{
    public int id;
    public int buy_times;
    public int reset_times;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        buy_times = int.Parse(_info[index++]);
        reset_times = int.Parse(_info[index++]);
    }
}
