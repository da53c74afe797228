/// <summary>
/// 自动生成的跨服乱斗气泡文字池配置数据类
/// </summary>
public class JSCCrossBossTextCfg : JsCfgBase
{
    public int id;
    public int text_type;
    public string text_info;
    /// <summary>
    /// Init reads exactly three columns: id and text_type as integers, and text_info as raw text.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        text_type = int.Parse(_info[_n++]);
        text_info = _info[_n++];
    }
}
