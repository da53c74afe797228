/// <summary>
/// A loyalty soul type: its name, icons, attribute lists, boxes and the items it returns. No table
/// or caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCSoulTypeCfg : JsCfgBase
{
    public int id;
    public string name;
    public int type;
    public string icon;
    public string circle_icon;
    public string big_icon;
    public string text_icon;
    public int circle_color;
    public string strengthen_type;
    public string star_type;
    public int box_id;
    public int box_id_random;
    public int return_id1;
    public int return_num1;
    public int return_id2;
    public int return_num2;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        name = _info[index++];
        type = int.Parse(_info[index++]);
        icon = _info[index++];
        circle_icon = _info[index++];
        big_icon = _info[index++];
        text_icon = _info[index++];
        circle_color = int.Parse(_info[index++]);
        strengthen_type = _info[index++];
        star_type = _info[index++];
        box_id = int.Parse(_info[index++]);
        box_id_random = int.Parse(_info[index++]);
        return_id1 = int.Parse(_info[index++]);
        return_num1 = int.Parse(_info[index++]);
        return_id2 = int.Parse(_info[index++]);
        return_num2 = int.Parse(_info[index++]);
    }
}
