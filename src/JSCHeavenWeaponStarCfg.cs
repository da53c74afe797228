/// <summary>
/// Parses a fifteen-cell star-up row in declared order with only buff_des kept as text; every other
/// cell goes through int.Parse and throws on blank or non-numeric input.
/// </summary>
public class JSCHeavenWeaponStarCfg : JsCfgBase {
	public int id;																				//1\tid
    public int min_quatily;																				//2\t天兵最低品质
    public int star_level;																				//3\t天兵升星星级
    public int awaken_level;																				//4\t所需最低觉醒等级
    public int weapon_num;																				//5\t所需天兵数量
    /// <summary>
    /// Costs come as id and amount in adjacent cells, item1 then item_num1, item2 then item_num2;
    /// swapping those sheet columns would swap id and count without any error.
    /// </summary>
    public int item1;																				//6\t物品1
    public int item_num1;																				//7\t物品1数量
    public int item2;																				//8\t物品2
    public int item_num2;																				//9\t物品2数量
    public int attack_per;																				//10\t攻击提升百分比
    public int phy_def_per;																				//11\t物理防御提升百分比
    public int mag_def_per;																				//12\t魔法防御提升百分比
    public int hp_per;																				//13\t生命提升百分比
    public int buff_id;																				//14\t升星技能ID
    public string buff_des;																				//15\t技能描述

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        min_quatily = int.Parse(_info[i++]);//2、天兵最低品质
        star_level = int.Parse(_info[i++]);//3、天兵升星星级
        awaken_level = int.Parse(_info[i++]);//4、所需最低觉醒等级
        weapon_num = int.Parse(_info[i++]);//5、所需天兵数量
        item1 = int.Parse(_info[i++]);//6、物品1
        item_num1 = int.Parse(_info[i++]);//7、物品1数量
        item2 = int.Parse(_info[i++]);//8、物品2
        item_num2 = int.Parse(_info[i++]);//9、物品2数量
        // The four percent fields hold the integers exactly as in the sheet; any conversion to a
        // fraction happens outside Init.
        attack_per = int.Parse(_info[i++]);//10、攻击提升百分比
        phy_def_per = int.Parse(_info[i++]);//11、物理防御提升百分比
        mag_def_per = int.Parse(_info[i++]);//12、魔法防御提升百分比
        hp_per = int.Parse(_info[i++]);//13、生命提升百分比
        buff_id = int.Parse(_info[i++]);//14、升星技能ID
        buff_des = _info[i++];//15、技能描述
	}
}
