/// <summary>
/// Reads an eighteen-cell training row, all integers, in declared order through one advancing
/// cursor; a blank or non-numeric cell anywhere makes int.Parse throw and stops the row part way.
/// </summary>
public class JSCHeavenWeaponTrainCfg : JsCfgBase {
	public int id;																				//序号\t序号
    public int level;																				//强化等级\t强化等级
    public int star_level;																				//强化星级\t强化星级
    public int attack;																				//攻击\t攻击
    public int phy_def;																				//物防\t物防
    public int mag_def;																				//法防\t法防
    public int hp;																				//生命\t生命
    public int costNum;																				//消耗\t消耗
    /// <summary>
    /// itemID1 and itemNum1, then itemID2 and itemNum2, are adjacent id-then-count pairs.
    /// </summary>
    public int itemID1;																				//责任一代码\t责任一代码
    public int itemNum1;																				//责任一数量\t责任一数量
    public int itemID2;																				//责任二代码\t责任二代码
    public int itemNum2;																				//责任二数量\t责任二数量
    /// <summary>
    /// min_num and max_num are read as given; Init does not check that min_num is at or below
    /// max_num, and the same holds for the two lucky point bounds.
    /// </summary>
    public int min_num;																				//强化最小值\t强化最小值
    public int max_num;																				//强化最大值\t强化最大值
    public int lucky_point_min;																				//幸运.点.最小值\t幸运.点.最小值
    public int lucky_point_max;																				//装备幸运点.最大值\t装备幸运点.最大值
    public int lucky_point;																				//强化幸运值累积\t强化幸运值累积
    /// <summary>
    /// rate is the last cell read, at index 17; a row with more than eighteen cells has the extra
    /// cells ignored.
    /// </summary>
    public int rate;																				//概率\t概率

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//序号、序号
        level = int.Parse(_info[i++]);//强化等级、强化等级
        star_level = int.Parse(_info[i++]);//强化星级、强化星级
        attack = int.Parse(_info[i++]);//攻击、攻击
        phy_def = int.Parse(_info[i++]);//物防、物防
        mag_def = int.Parse(_info[i++]);//法防、法防
        hp = int.Parse(_info[i++]);//生命、生命
        costNum = int.Parse(_info[i++]);//消耗、消耗
        itemID1 = int.Parse(_info[i++]);//责任一代码、责任一代码
        itemNum1 = int.Parse(_info[i++]);//责任一数量、责任一数量
        itemID2 = int.Parse(_info[i++]);//责任二代码、责任二代码
        itemNum2 = int.Parse(_info[i++]);//责任二数量、责任二数量
        min_num = int.Parse(_info[i++]);//强化最小值、强化最小值
        max_num = int.Parse(_info[i++]);//强化最大值、强化最大值
        lucky_point_min = int.Parse(_info[i++]);//幸运.点.最小值、幸运.点.最小值
        lucky_point_max = int.Parse(_info[i++]);//装备幸运点.最大值、装备幸运点.最大值
        lucky_point = int.Parse(_info[i++]);//强化幸运值累积、强化幸运值累积
        rate = int.Parse(_info[i++]);//概率、概率
	}
}
