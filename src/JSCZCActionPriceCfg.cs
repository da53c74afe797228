/// <summary>
/// The price of one exploration action purchase. No table or caller fixes the column order; the
/// columns follow the order of the fields below.
/// </summary>
public class JSCZCActionPriceCfg : JsCfgBase
{
    public int id;
    public int price;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        price = int.Parse(_info[index++]);
    }
}
