/// <summary>
/// Parses a row of six integer cells in field order, using the running index i so each cell is read
/// exactly once; base_id is stored as a plain integer and nothing here checks it against any other
/// row.
/// </summary>
public class JSCHallofFameNatureCfg : JsCfgBase {
	public int id;																				//1\tid
    public int base_id;																				//2\tbase表id
    public int base_nature;																				//3\t初始属性系数
    public int levelup_addbase;																				//4\t通关固定加成
    public int levelup_Randadd;																				//5\t通关随机加成
    public int add_times;																				//6\t随机加成次数

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        base_id = int.Parse(_info[i++]);//2、base表id
        base_nature = int.Parse(_info[i++]);//3、初始属性系数
        levelup_addbase = int.Parse(_info[i++]);//4、通关固定加成
        levelup_Randadd = int.Parse(_info[i++]);//5、通关随机加成
        add_times = int.Parse(_info[i++]);//6、随机加成次数
	}
}
