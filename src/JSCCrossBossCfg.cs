/// <summary>
/// 自动生成的跨服乱斗配置数据类
/// </summary>
public class JSCCrossBossCfg : JsCfgBase
{
    public int id;
    /// <summary>
    /// start_time and end_time are stored as raw strings, and no time format is checked when the
    /// row is read.
    /// </summary>
    public string start_time;
    public string end_time;
    public int prepare_time;
    public int level_low;
    public int attack_boss;
    public int attack_player;
    public int attacked_fanji;
    public int rescue_time;
    public int dead_lost;
    public int rescue_dead_lost;
    public int max_guwu;
    public int player_hp_num;
    public int rescue_limit;
    public int attack_drop;
    public int shutdown;
    public int hold_kill;
    /// <summary>
    /// Init expects at least seventeen columns. The two time columns are copied as text and the
    /// remaining fifteen go through int.Parse, which throws FormatException on non-digits and
    /// OverflowException past the int range.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        start_time = _info[_n++];
        end_time = _info[_n++];
        prepare_time = int.Parse(_info[_n++]);
        level_low = int.Parse(_info[_n++]);
        attack_boss = int.Parse(_info[_n++]);
        attack_player = int.Parse(_info[_n++]);
        attacked_fanji = int.Parse(_info[_n++]);
        rescue_time = int.Parse(_info[_n++]);
        dead_lost = int.Parse(_info[_n++]);
        rescue_dead_lost = int.Parse(_info[_n++]);
        max_guwu = int.Parse(_info[_n++]);
        player_hp_num = int.Parse(_info[_n++]);
        rescue_limit = int.Parse(_info[_n++]);
        attack_drop = int.Parse(_info[_n++]);
        shutdown = int.Parse(_info[_n++]);
        hold_kill = int.Parse(_info[_n++]);
    }
}
