/// <summary>
/// 自动生成的跨服战排名表数据类
/// </summary>
public class JSCCrosspvpRankCfg : JsCfgBase
{
    public int id;
    public int type;
    public string icon;
    public string rankname;
    public string content;
    /// <summary>
    /// Init reads five columns. Only id and type are integers, while icon, rankname and content are
    /// copied unchanged as text.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        type = int.Parse(_info[_n++]);
        icon = _info[_n++];
        rankname = _info[_n++];
        content = _info[_n++];
    }
}
