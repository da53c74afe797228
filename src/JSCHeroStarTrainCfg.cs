/// <summary>
/// Parses a twelve-cell row mixing text and integers: name, the two UI text cells and the two
/// quality text cells are stored raw, and the rest go through int.Parse in declared order.
/// </summary>
public class JSCHeroStarTrainCfg : JsCfgBase {
	public int id;																				//1\t序号
    public string name;																				//2\t名称
    public string uiTogName;																				//3\t界面文字名
    public string uiTogDes;																				//4\t界面文字描述
    public int chipQuatily;																				//5\t碎片精华品质
    public string chipQuatilyStr;																				//6\t碎片品质文字索引
    public string chipQuatilyStrCor;																				//7\t碎片文字索引颜色
    /// <summary>
    /// lvStartId and lvEndId are separate cells; Init keeps them as given and does not check that
    /// start is at or below end.
    /// </summary>
    public int lvStartId;																				//8\t等级开始ID
    public int lvEndId;																				//9\t等级结束ID
    public int activeArtificeLv;																				//10\t开启奇门等级
    public int maxLevel;																				//11\t玩家等级上限
    public int maxJinjieLevel;																				//12\t进阶等级上限

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、序号
        name = _info[i++];//2、名称
        uiTogName = _info[i++];//3、界面文字名
        uiTogDes = _info[i++];//4、界面文字描述
        chipQuatily = int.Parse(_info[i++]);//5、碎片精华品质
        chipQuatilyStr = _info[i++];//6、碎片品质文字索引
        chipQuatilyStrCor = _info[i++];//7、碎片文字索引颜色
        lvStartId = int.Parse(_info[i++]);//8、等级开始ID
        lvEndId = int.Parse(_info[i++]);//9、等级结束ID
        // The last three integers follow the range ids directly, with maxJinjieLevel read at index
        // 11.
        activeArtificeLv = int.Parse(_info[i++]);//10、开启奇门等级
        maxLevel = int.Parse(_info[i++]);//11、玩家等级上限
        maxJinjieLevel = int.Parse(_info[i++]);//12、进阶等级上限
	}
}
