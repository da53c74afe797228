/// <summary>
/// Copies one ten-cell row into fields in declared order, keeping text cells as given and running
/// int.Parse only on the quality cell and the two skill id cells.
/// </summary>
public class JSCHallofFameItemsCfg : JsCfgBase {
	public int id;																				//1\tid
    public string icon;																				//2\t道具图片
    public string type;																				//3\t道具类型
    public string name;																				//4\t道具名称
    public string nameInlevel;																				//5\t道具名称（简写格式）
    public int quility;																				//6\t道具品质
    public int skill_id_hero;																				//7\t主角技能ID
    public int skill_id_monster;																				//8\t怪物技能ID
    public string description;																				//9\t调整描述
    public string AiCondition;																				//10\tAI条件

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        // String cells are stored as read, with no trimming or checking, so an empty cell yields
        // an empty string rather than an error.
        icon = _info[i++];//2、道具图片
        type = _info[i++];//3、道具类型
        name = _info[i++];//4、道具名称
        nameInlevel = _info[i++];//5、道具名称（简写格式）
        quility = int.Parse(_info[i++]);//6、道具品质
        skill_id_hero = int.Parse(_info[i++]);//7、主角技能ID
        skill_id_monster = int.Parse(_info[i++]);//8、怪物技能ID
        description = _info[i++];//9、调整描述
        AiCondition = _info[i++];//10、AI条件
	}
}
