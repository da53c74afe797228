/// <summary>
/// Turns a nineteen-cell reward row into fields in declared order. Most cells are parsed as
/// integers, but the four cells from HallofFame_items through skill_chance are kept as raw strings,
/// so any further parsing of those values happens outside this class.
/// </summary>
public class JSCHallofFameRewardCfg : JsCfgBase {
	public int id;																				//1\tID
    public int baseid;																				//2\tbaseID
    public int level;																				//3\t关口
    public int Reward_Num;																				//4\t奖励数量
    public int item1;																				//5\tID
    public int item1_Num;																				//6\t数量
    public int item2;																				//7\tID
    public int item2_Num;																				//8\t数量
    public int item3;																				//9\tID
    public int item3_Num;																				//10\t数量
    public int items4;																				//11\t特殊奖励
    public string HallofFame_items;																				//12\t道具管理器id
    public string Chance;																				//13\t道具概率
    public string skill_range;																				//14\t技能ID
    public string skill_chance;																				//15\t技能概率(技能概率与道具概率独立使用，各取各的概率)
    public int checkpointid;																				//16\t关卡test()根据这个字段获得关卡引导id
    public int Free_Times;																				//17\t重置次数
    public int Calc_P1;																				//18\t替换比例
    public int Calc_P2;																				//19\t替换比例2

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、ID
        baseid = int.Parse(_info[i++]);//2、baseID
        level = int.Parse(_info[i++]);//3、关口
        Reward_Num = int.Parse(_info[i++]);//4、奖励数量
        item1 = int.Parse(_info[i++]);//5、ID
        item1_Num = int.Parse(_info[i++]);//6、数量
        item2 = int.Parse(_info[i++]);//7、ID
        item2_Num = int.Parse(_info[i++]);//8、数量
        item3 = int.Parse(_info[i++]);//9、ID
        item3_Num = int.Parse(_info[i++]);//10、数量
        items4 = int.Parse(_info[i++]);//11、特殊奖励
        // These four string cells sit between the integer cells items4 and checkpointid; because
        // the cursor is shared, moving one of them in the sheet shifts every later field.
        HallofFame_items = _info[i++];//12、道具管理器id
        Chance = _info[i++];//13、道具概率
        skill_range = _info[i++];//14、技能ID
        skill_chance = _info[i++];//15、技能概率(技能概率与道具概率独立使用，各取各的概率)
        // From here on the cells are integers again, so text left in checkpointid, Free_Times,
        // Calc_P1 or Calc_P2 makes int.Parse throw.
        checkpointid = int.Parse(_info[i++]);//16、关卡test()根据这个字段获得关卡引导id
        Free_Times = int.Parse(_info[i++]);//17、重置次数
        Calc_P1 = int.Parse(_info[i++]);//18、替换比例
        Calc_P2 = int.Parse(_info[i++]);//19、替换比例2
	}
}
