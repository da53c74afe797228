using System.Globalization;
/// <summary>
/// An event type of the land exploration: its stages, its map icon, its costs and gains and its
/// eight drops. No table or caller fixes the column order; the columns follow the order of the
/// fields below.
/// </summary>
public class JSCZCExploreTypeCfg : JsCfgBase
{
    public int id;
    public int explore_type;
    public string checkpoint_id;
    public int id_num;
    public string map_icon;
    public float power_show;
    public string name_read;
    public int action_use;
    public int explore_get;
    public int drop1;
    public int drop2;
    public int drop3;
    public int drop4;
    public int drop5;
    public int drop6;
    public int drop7;
    public int drop8;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        explore_type = int.Parse(_info[index++]);
        checkpoint_id = _info[index++];
        id_num = int.Parse(_info[index++]);
        map_icon = _info[index++];
        power_show = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        name_read = _info[index++];
        action_use = int.Parse(_info[index++]);
        explore_get = int.Parse(_info[index++]);
        drop1 = int.Parse(_info[index++]);
        drop2 = int.Parse(_info[index++]);
        drop3 = int.Parse(_info[index++]);
        drop4 = int.Parse(_info[index++]);
        drop5 = int.Parse(_info[index++]);
        drop6 = int.Parse(_info[index++]);
        drop7 = int.Parse(_info[index++]);
        drop8 = int.Parse(_info[index++]);
    }
}
