/// <summary>
/// Hero bond row: the hero, the related hero ids as a string, text, and four percentage bonuses.
/// </summary>
public class JSCHeroWithEageCfg : JsCfgBase {
	public int id;																				//1\t序号
    public int type;																				//2\t类型
    public int heroID;																				//3\t武将ID
    public string relationIds;																				//4\t关联武将ID
    public string describe;																				//5\t描述
    public string name;																				//6\t显示名称
    public int attack_per;																				//7\t攻击
    public int phy_def_per;																				//8\t物防
    public int mag_def_per;																				//9\t法防
    public int hp_per;																				//10\tHP

	/// <summary>
	/// Ten columns. relationIds, describe and name are text; the rest must be integers.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、序号
        type = int.Parse(_info[i++]);//2、类型
        heroID = int.Parse(_info[i++]);//3、武将ID
        // The related ids stay unsplit in a single string.
        relationIds = _info[i++];//4、关联武将ID
        describe = _info[i++];//5、描述
        name = _info[i++];//6、显示名称
        attack_per = int.Parse(_info[i++]);//7、攻击
        phy_def_per = int.Parse(_info[i++]);//8、物防
        mag_def_per = int.Parse(_info[i++]);//9、法防
        hp_per = int.Parse(_info[i++]);//10、HP
	}
}
