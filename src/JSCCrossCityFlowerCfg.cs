/// <summary>
/// 自动生成的跨服乱城战占领产花数据类
/// </summary>
public class JSCCrossCityFlowerCfg : JsCfgBase
{
    public int id;
    public int citytype;
    public int flower_num_perhour;
    /// <summary>
    /// Init reads three integer columns. flower_num_perhour has no lower bound, so zero or negative
    /// values load.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        citytype = int.Parse(_info[_n++]);
        flower_num_perhour = int.Parse(_info[_n++]);
    }
}
