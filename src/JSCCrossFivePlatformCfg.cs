/// <summary>
/// 自动生成的跨服五国之战配置数据类
/// </summary>
public class JSCCrossFivePlatformCfg : JsCfgBase
{
    public int id;
    public string server;
    public string name;
    /// <summary>
    /// Init reads three columns in all: id as an integer, and server and name as text.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        server = _info[_n++];
        name = _info[_n++];
    }
}
