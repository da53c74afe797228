/// <summary>
/// 自动生成的跨服乱城战随机事件随机坐标表数据类
/// </summary>
public class JSCCrossCityEventlocationCfg : JsCfgBase
{
    public int id;
    public int location_x;
    public int location_y;
    /// <summary>
    /// Init reads id, location_x and location_y as integers. Negative values parse fine, since
    /// int.Parse accepts a leading minus sign.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        location_x = int.Parse(_info[_n++]);
        location_y = int.Parse(_info[_n++]);
    }
}
