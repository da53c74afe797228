/// <summary>
/// One layer of the land exploration: its recommended power and which of the eight drops it allows.
/// No table or caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCLayerValueCfg : JsCfgBase
{
    public int id;
    public int recommend_power;
    public int drop_if1;
    public int drop_if2;
    public int drop_if3;
    public int drop_if4;
    public int drop_if5;
    public int drop_if6;
    public int drop_if7;
    public int drop_if8;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        recommend_power = int.Parse(_info[index++]);
        drop_if1 = int.Parse(_info[index++]);
        drop_if2 = int.Parse(_info[index++]);
        drop_if3 = int.Parse(_info[index++]);
        drop_if4 = int.Parse(_info[index++]);
        drop_if5 = int.Parse(_info[index++]);
        drop_if6 = int.Parse(_info[index++]);
        drop_if7 = int.Parse(_info[index++]);
        drop_if8 = int.Parse(_info[index++]);
    }
}
