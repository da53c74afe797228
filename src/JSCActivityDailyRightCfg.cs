
/// <summary>
/// Init reads sixteen columns in declaration order; right_name, icon_image and battle_buff are
/// copied as text, and the remaining thirteen go through int.Parse. The positions are id 0,
/// right_name 1, active_time 2, icon_image 3, fame_bonus 4 up to cross_city_smoke_free 12, then
/// battle_buff 13, assist_add_property 14 and skill_level_1key 15. A non-numeric value in any
/// integer column throws and stops the read at that column.
/// </summary>
public class JSCActivityDailyRightCfg : JsCfgBase
{

    public int id;
    public string right_name;
    public int active_time;
    public string icon_image;
    public int fame_bonus;
    public int fame_item;
    public int bazhen_reset_free;
    public int skill_point;
    public int secret_shop_refresh_free;
    public int chat_free;
    public int powerbattle_insprire_free_times;
    public int cross_arena_score;
    public int cross_city_smoke_free;
    public string battle_buff;
    public int assist_add_property;
    public int skill_level_1key;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        right_name = _info[index++];
        active_time = int.Parse(_info[index++]);
        icon_image = _info[index++];
        fame_bonus = int.Parse(_info[index++]);
        fame_item = int.Parse(_info[index++]);
        bazhen_reset_free = int.Parse(_info[index++]);
        skill_point = int.Parse(_info[index++]);
        secret_shop_refresh_free = int.Parse(_info[index++]);
        chat_free = int.Parse(_info[index++]);
        powerbattle_insprire_free_times = int.Parse(_info[index++]);
        cross_arena_score = int.Parse(_info[index++]);
        cross_city_smoke_free = int.Parse(_info[index++]);
        battle_buff = _info[index++];
        assist_add_property = int.Parse(_info[index++]);
        skill_level_1key = int.Parse(_info[index++]);
    }
}
