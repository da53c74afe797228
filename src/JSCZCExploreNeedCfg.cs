/// <summary>
/// The exploration points one layer needs. No table or caller fixes the column order; the columns
/// follow the order of the fields below.
/// </summary>
public class JSCZCExploreNeedCfg : JsCfgBase
{
    public int id;
    public int explore_need;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        explore_need = int.Parse(_info[index++]);
    }
}
