/// <summary>
/// Parses a 26-cell evolve row for one hero and evolve level, all integers except name. The five
/// cost counts are read first and the five cost items after them, so count n and item n sit five
/// cells apart rather than side by side. Both groups share the one cursor, so sheet column order
/// must match field order exactly.
/// </summary>
public class JSCHeroEvolveCfg : JsCfgBase {
	public int id;																				//1\tids
    public int hero_id;																				//2\t对应武将
    public int evolve_level;																				//3\t进阶等级
    public string name;																				//4\t名称
    public int openLevel;																				//5\t开启等级
    /// <summary>
    /// location_cost_numN pairs with locationItem_N by suffix; for suffix 1 the count is at index 5
    /// and the item at index 10.
    /// </summary>
    public int location_cost_num1;																				//6\t消耗数量
    public int location_cost_num2;																				//7\t消耗数量
    public int location_cost_num3;																				//8\t消耗数量
    public int location_cost_num4;																				//9\t消耗数量
    public int location_cost_num5;																				//10\t消耗数量
    public int locationItem_1;																				//11\t消耗道具
    public int locationItem_2;																				//12\t消耗道具
    public int locationItem_3;																				//13\t消耗道具
    public int locationItem_4;																				//14\t消耗道具
    public int locationItem_5;																				//15\t消耗道具
    /// <summary>
    /// Stat cells start at index 15 with attack; learn_skill, at index 19, sits between hp and
    /// hitrate, so it is read in the middle of the stat block.
    /// </summary>
    public int attack;																				//16\t攻击
    public int phy_def;																				//17\t物理防御
    public int mag_def;																				//18\t魔法防御
    public int hp;																				//19\t生命值
    public int learn_skill;																				//20\t学习技能
    public int hitrate;																				//21\t命中
    public int crit;																				//22\t暴击
    public int destory;																				//23\t破击
    public int dodge;																				//24\t闪避
    public int block;																				//25\t格挡
    /// <summary>
    /// anticrit is the last cell, at index 25; a row shorter than 26 cells throws
    /// IndexOutOfRangeException at whichever field runs past the end.
    /// </summary>
    public int anticrit;																				//26\t抗暴

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、ids
        hero_id = int.Parse(_info[i++]);//2、对应武将
        evolve_level = int.Parse(_info[i++]);//3、进阶等级
        name = _info[i++];//4、名称
        openLevel = int.Parse(_info[i++]);//5、开启等级
        location_cost_num1 = int.Parse(_info[i++]);//6、消耗数量
        location_cost_num2 = int.Parse(_info[i++]);//7、消耗数量
        location_cost_num3 = int.Parse(_info[i++]);//8、消耗数量
        location_cost_num4 = int.Parse(_info[i++]);//9、消耗数量
        location_cost_num5 = int.Parse(_info[i++]);//10、消耗数量
        locationItem_1 = int.Parse(_info[i++]);//11、消耗道具
        locationItem_2 = int.Parse(_info[i++]);//12、消耗道具
        locationItem_3 = int.Parse(_info[i++]);//13、消耗道具
        locationItem_4 = int.Parse(_info[i++]);//14、消耗道具
        locationItem_5 = int.Parse(_info[i++]);//15、消耗道具
        attack = int.Parse(_info[i++]);//16、攻击
        phy_def = int.Parse(_info[i++]);//17、物理防御
        mag_def = int.Parse(_info[i++]);//18、魔法防御
        hp = int.Parse(_info[i++]);//19、生命值
        learn_skill = int.Parse(_info[i++]);//20、学习技能
        hitrate = int.Parse(_info[i++]);//21、命中
        crit = int.Parse(_info[i++]);//22、暴击
        destory = int.Parse(_info[i++]);//23、破击
        dodge = int.Parse(_info[i++]);//24、闪避
        block = int.Parse(_info[i++]);//25、格挡
        anticrit = int.Parse(_info[i++]);//26、抗暴
	}
}
