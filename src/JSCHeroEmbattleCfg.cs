/// <summary>
/// Reads five integer cells and then one boolean cell, in declared order.
/// </summary>
public class JSCHeroEmbattleCfg : JsCfgBase {
	public int id;																				//1\t序号
    public int level;																				//2\t等级
    public int costGold;																				//3\t消耗元宝
    public int attPlus;																				//4\t攻击加成？%
    public int attPlus_T;																				//5\t攻击加成提升?%
    public bool is_open;																				//6\t是否开启

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、序号
        level = int.Parse(_info[i++]);//2、等级
        costGold = int.Parse(_info[i++]);//3、消耗元宝
        attPlus = int.Parse(_info[i++]);//4、攻击加成？%
        attPlus_T = int.Parse(_info[i++]);//5、攻击加成提升?%
        // bool.Parse accepts only True or False, ignoring case and surrounding white space, so a
        // sheet cell of 1 or 0 throws FormatException.
        is_open = bool.Parse(_info[i++]);//6、是否开启
	}
}
