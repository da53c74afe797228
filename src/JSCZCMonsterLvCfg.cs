/// <summary>
/// The monsters of one exploration layer: their power, buffs and damage factors. No table or caller
/// fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCMonsterLvCfg : JsCfgBase
{
    public int id;
    public int power;
    public int hero_buff;
    public int monster_buff;
    public int hero_damage_bonus;
    public int hero_damage_reduce;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        power = int.Parse(_info[index++]);
        hero_buff = int.Parse(_info[index++]);
        monster_buff = int.Parse(_info[index++]);
        hero_damage_bonus = int.Parse(_info[index++]);
        hero_damage_reduce = int.Parse(_info[index++]);
    }
}
