/// <summary>
/// Soul slot row for a heavenly weapon. It holds the slot type, attribute name, guaranteed minimum
/// and maximum, breakthrough limit and costs.
/// </summary>
public class JSCHeavenWeaponSoulCfg : JsCfgBase {
	public int id;																				//1\tid
    public int type;																				//2\t槽位类型 1头2身3足4左手5右手6饰品
    public string attribute;																				//3\t属性
    public string des_name;																				//4\t属性描述名称
    public int min;																				//5\t基础保底下限
    public int max;																				//6\t基础保底上限
    public int limit;																				//7\t限制突破等级
    public int limitFactor;																				//8\t附加系数
    public int cost_item_id;																				//9\t消耗道具
    public int cost_item_num;																				//10\t消耗道具数量
    public int base_att_num;																				//11\t基础附加属性
    public int high_att_num;																				//12\t高级附加属性
    public int super_att_num;																				//13\t顶级附加属性

	/// <summary>
	/// Thirteen columns. attribute and des_name are strings; every other column must parse as an
	/// integer.
	/// </summary>
	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        type = int.Parse(_info[i++]);//2、槽位类型 1头2身3足4左手5右手6饰品
        attribute = _info[i++];//3、属性
        des_name = _info[i++];//4、属性描述名称
        // min and max are read separately and are not checked against each other.
        min = int.Parse(_info[i++]);//5、基础保底下限
        max = int.Parse(_info[i++]);//6、基础保底上限
        limit = int.Parse(_info[i++]);//7、限制突破等级
        limitFactor = int.Parse(_info[i++]);//8、附加系数
        cost_item_id = int.Parse(_info[i++]);//9、消耗道具
        cost_item_num = int.Parse(_info[i++]);//10、消耗道具数量
        // The three extra-attribute counts close the row: base, high and top tier.
        base_att_num = int.Parse(_info[i++]);//11、基础附加属性
        high_att_num = int.Parse(_info[i++]);//12、高级附加属性
        super_att_num = int.Parse(_info[i++]);//13、顶级附加属性
	}
}
