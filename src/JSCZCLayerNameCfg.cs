/// <summary>
/// The name and background of one exploration layer. No table or caller fixes the column order; the
/// columns follow the order of the fields below.
/// </summary>
public class JSCZCLayerNameCfg : JsCfgBase
{
    public int id;
    public string name_layer;
    public string bg_image;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        name_layer = _info[index++];
        bg_image = _info[index++];
    }
}
