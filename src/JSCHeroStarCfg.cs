/// <summary>
/// Hero star upgrade costs: a fragment id, an item id, and six star steps of three columns each.
/// </summary>
public class JSCHeroStarCfg : JsCfgBase {
	public int id;																				//1\tid
    public string name;																				//2\t名称
    public int piece;																				//3\t武将碎片
    public int item;																				//4\t道具碎片
    public int piecenum_1;																				//5\t武将碎片
    public int itemnum_1;																				//6\t武将碎片
    public int skillnum_1;																				//7\t开启条件
    public int piecenum_2;																				//8\t武将碎片
    public int itemnum_2;																				//9\t武将碎片
    public int skillnum_2;																				//10\t开启条件
    public int piecenum_3;																				//11\t武将碎片
    public int itemnum_3;																				//12\t武将碎片
    public int skillnum_3;																				//13\t开启条件
    public int piecenum_4;																				//14\t武将碎片
    public int itemnum_4;																				//15\t武将碎片
    public int skillnum_4;																				//16\t开启条件
    public int piecenum_5;																				//17\t武将碎片
    public int itemnum_5;																				//18\t武将碎片
    public int skillnum_5;																				//19\t开启条件
    public int piecenum_6;																				//20\t武将碎片
    public int itemnum_6;																				//21\t武将碎片
    public int skillnum_6;																				//22\t开启条件

	/// <summary>
	/// Twenty-two columns. After the name, piece and item come first, then the six triples.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        name = _info[i++];//2、名称
        piece = int.Parse(_info[i++]);//3、武将碎片
        item = int.Parse(_info[i++]);//4、道具碎片
        // Each step takes three columns in the order piecenum, itemnum, skillnum. Example: step 2
        // starts at column 8.
        piecenum_1 = int.Parse(_info[i++]);//5、武将碎片
        itemnum_1 = int.Parse(_info[i++]);//6、武将碎片
        skillnum_1 = int.Parse(_info[i++]);//7、开启条件
        piecenum_2 = int.Parse(_info[i++]);//8、武将碎片
        itemnum_2 = int.Parse(_info[i++]);//9、武将碎片
        skillnum_2 = int.Parse(_info[i++]);//10、开启条件
        piecenum_3 = int.Parse(_info[i++]);//11、武将碎片
        itemnum_3 = int.Parse(_info[i++]);//12、武将碎片
        skillnum_3 = int.Parse(_info[i++]);//13、开启条件
        piecenum_4 = int.Parse(_info[i++]);//14、武将碎片
        itemnum_4 = int.Parse(_info[i++]);//15、武将碎片
        skillnum_4 = int.Parse(_info[i++]);//16、开启条件
        piecenum_5 = int.Parse(_info[i++]);//17、武将碎片
        itemnum_5 = int.Parse(_info[i++]);//18、武将碎片
        skillnum_5 = int.Parse(_info[i++]);//19、开启条件
        // Step 6 ends the row. All six steps must be present even if some are unused.
        piecenum_6 = int.Parse(_info[i++]);//20、武将碎片
        itemnum_6 = int.Parse(_info[i++]);//21、武将碎片
        skillnum_6 = int.Parse(_info[i++]);//22、开启条件
	}
}
