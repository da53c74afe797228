/// <summary>
/// Reads one row of six integers in declared order; the cursor i moves one cell per field, so
/// adding a sheet column means adding a field at the same position.
/// </summary>
public class JSCHallofFameBaseCfg : JsCfgBase {
	public int id;																				//ID\tID
    public int minrank;																				//1\t排名下限
    public int maxrank;																				//2\t排名上限
    public int min_ratio;																				//3\t排名加成下限
    public int max_ratio;																				//4\t排名加成上限
    public int max_level;																				//5\t名人堂最大等级

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//ID、ID
        minrank = int.Parse(_info[i++]);//1、排名下限
        maxrank = int.Parse(_info[i++]);//2、排名上限
        min_ratio = int.Parse(_info[i++]);//3、排名加成下限
        max_ratio = int.Parse(_info[i++]);//4、排名加成上限
        max_level = int.Parse(_info[i++]);//5、名人堂最大等级
	}
}
