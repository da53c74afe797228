
/// <summary>
/// Holds one row of 17 cells. Three integer columns come first, then four groups of text key,
/// integer value and integer percent flag, and then two integer columns.
/// </summary>
public class JSCCardTypeCfg : JsCfgBase
{
	public int id;
	public int type;
	public int att_num;
	public string att_key_1;
	public int att_value_1;
	public int att_per_1;
	public string att_key_2;
	public int att_value_2;
	public int att_per_2;
	public string att_key_3;
	public int att_value_3;
	public int att_per_3;
	public string att_key_4;
	public int att_value_4;
	public int att_per_4;
	public int all_card_lv;
	public int sequence;

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		type = int.Parse(_info[cell++]);//卡牌类型
		// att_num is stored but not used by Init; all four groups are always read, so every group
		// needs a numeric value and flag even if it is unused.
		att_num = int.Parse(_info[cell++]);//属性加成数量
		att_key_1 = _info[cell++];//属性key_1
		att_value_1 = int.Parse(_info[cell++]);//属性value_1
		att_per_1 = int.Parse(_info[cell++]);//属性是否百分比_1
		att_key_2 = _info[cell++];//属性key_2
		att_value_2 = int.Parse(_info[cell++]);//属性value_2
		att_per_2 = int.Parse(_info[cell++]);//属性是否百分比_2
		att_key_3 = _info[cell++];//属性key_3
		att_value_3 = int.Parse(_info[cell++]);//属性value_3
		att_per_3 = int.Parse(_info[cell++]);//属性是否百分比_3
		// Unlike the level-up rows, this fourth group has a percent flag as well, so the columns
		// after it start at index 15.
		att_key_4 = _info[cell++];//属性key_4
		att_value_4 = int.Parse(_info[cell++]);//属性value_4
		att_per_4 = int.Parse(_info[cell++]);//属性是否百分比_4
		// all_card_lv and sequence are the last two cells, at indexes 15 and 16.
		all_card_lv = int.Parse(_info[cell++]);//所有卡片等级和
		sequence = int.Parse(_info[cell++]);//显示顺序
	}

}
