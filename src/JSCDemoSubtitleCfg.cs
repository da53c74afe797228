/// <summary>
/// 示例剧情字幕表数据类
/// </summary>
public class JSCDemoSubtitleCfg : JsCfgBase
{
    public int id;
    public string info;
    public string infotext;
    public int type;
    /// <summary>
    /// Init reads four columns: id, then info and infotext as text, then type as an integer at
    /// column 3.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        info = _info[_n++];
        infotext = _info[_n++];
        type = int.Parse(_info[_n++]);
    }
}
