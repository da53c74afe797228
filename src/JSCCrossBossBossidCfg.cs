/// <summary>
/// 自动生成的跨服乱斗boss出现时间配置数据类
/// </summary>
public class JSCCrossBossBossidCfg : JsCfgBase
{
    public int id;
    public string boss_name;
    public int bossid;
    public int bosshp_hp;
    public int boss_alive;
    public int bosshp_pre;
    public int boss_part;
    public int part_1;
    public int ier_1;
    public int part_2;
    public int ier_2;
    public int part_3;
    public int ier_3;
    /// <summary>
    /// Init reads thirteen columns. Only boss_name is left as text, so a blank cell in any other
    /// column makes int.Parse throw.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        boss_name = _info[_n++];
        bossid = int.Parse(_info[_n++]);
        bosshp_hp = int.Parse(_info[_n++]);
        boss_alive = int.Parse(_info[_n++]);
        bosshp_pre = int.Parse(_info[_n++]);
        boss_part = int.Parse(_info[_n++]);
        // From here the row alternates part_n and ier_n, giving three pairs at zero-based columns
        // 7 to 12.
        part_1 = int.Parse(_info[_n++]);
        ier_1 = int.Parse(_info[_n++]);
        part_2 = int.Parse(_info[_n++]);
        ier_2 = int.Parse(_info[_n++]);
        part_3 = int.Parse(_info[_n++]);
        ier_3 = int.Parse(_info[_n++]);
    }
}
