/// <summary>
/// One row of the city-siege level bonus table. Each field takes one column, read left to right by
/// Init in the order the fields are listed.
/// </summary>
public class JSCGZLevelAdditionCfg : JsCfgBase {
	public int id;																				//1\tid
    public int positionID;																				//2\t位置ID
    public int level_start;																				//3\t等级开始
    public int level_end;																				//4\t等级结束
    public int attack;																				//5\t攻击
    public int hp;																				//6\t生命值
    public int phy_def;																				//7\t物理防御
    public int mag_def;																				//8\t魔法防御
    public int crit;																				//9\t暴击
    public int hitrate;																				//10\t命中
    public int destory;																				//11\t破击
    public int dodge;																				//12\t闪避
    public int anticrit;																				//13\t抗暴
    public int block;																				//14\t格挡
    public int damage_bonus;																				//15\t增伤
    public int damage_reduce;																				//16\t减伤
    public int real_damage;																				//17\t真实伤害
    public int material_num;																				//18\t消耗材料个数
    public int Item_ID1;																				//19\t道具ID1
    public int Item_Num1;																				//20\t道具数量1
    public int Item_ID2;																				//21\t道具ID2
    public int Item_Num2;																				//22\t道具数量2
    public int Item_ID3;																				//23\t道具ID3
    public int Item_Num3;																				//24\t道具数量3
    public int Item_ID4;																				//25\t道具ID4
    public int Item_Num4;																				//26\t道具数量4

	/// <summary>
	/// Fills every field from one parsed row by walking a single index, so column order is the
	/// contract. Inserting a column shifts every field after it. A short row throws
	/// IndexOutOfRangeException, and extra trailing columns are ignored.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		// int.Parse throws on an empty cell or on text that is not an integer, so every numeric
		// column needs a value, even when that value is 0.
		id = int.Parse(_info[i++]);//1、id
        positionID = int.Parse(_info[i++]);//2、位置ID
        level_start = int.Parse(_info[i++]);//3、等级开始
        // level_start and level_end come straight from the row and are never checked against each
        // other here.
        level_end = int.Parse(_info[i++]);//4、等级结束
        attack = int.Parse(_info[i++]);//5、攻击
        hp = int.Parse(_info[i++]);//6、生命值
        phy_def = int.Parse(_info[i++]);//7、物理防御
        mag_def = int.Parse(_info[i++]);//8、魔法防御
        crit = int.Parse(_info[i++]);//9、暴击
        hitrate = int.Parse(_info[i++]);//10、命中
        destory = int.Parse(_info[i++]);//11、破击
        dodge = int.Parse(_info[i++]);//12、闪避
        anticrit = int.Parse(_info[i++]);//13、抗暴
        block = int.Parse(_info[i++]);//14、格挡
        damage_bonus = int.Parse(_info[i++]);//15、增伤
        damage_reduce = int.Parse(_info[i++]);//16、减伤
        real_damage = int.Parse(_info[i++]);//17、真实伤害
        // material_num sits before the four item id/count pairs, so it must keep that position in
        // the sheet.
        material_num = int.Parse(_info[i++]);//18、消耗材料个数
        // Item ids and counts alternate in the order ID1, Num1, ID2, Num2. Swapping any two of
        // these columns would read counts as ids.
        Item_ID1 = int.Parse(_info[i++]);//19、道具ID1
        Item_Num1 = int.Parse(_info[i++]);//20、道具数量1
        Item_ID2 = int.Parse(_info[i++]);//21、道具ID2
        Item_Num2 = int.Parse(_info[i++]);//22、道具数量2
        Item_ID3 = int.Parse(_info[i++]);//23、道具ID3
        Item_Num3 = int.Parse(_info[i++]);//24、道具数量3
        Item_ID4 = int.Parse(_info[i++]);//25、道具ID4
        Item_Num4 = int.Parse(_info[i++]);//26、道具数量4
	}
}
