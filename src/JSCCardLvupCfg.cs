
/// <summary>
/// Holds one row of 16 cells. Four integer columns and an att_num count come first, then repeating
/// attribute groups: the first three have a text key, an integer value and an integer percent flag.
/// </summary>
public class JSCCardLvupCfg : JsCfgBase
{
	public int id;
	public int pinzhi;
	public int level;
	public int need_card;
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

	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		pinzhi = int.Parse(_info[cell++]);//品质
		level = int.Parse(_info[cell++]);//等级
		need_card = int.Parse(_info[cell++]);//升级卡片数
		// att_num is stored as read. Init always parses all four attribute groups whatever this
		// count is.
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
		// The fourth group has only a key and a value and no percent flag, so the row ends after
		// 16 cells.
		att_key_4 = _info[cell++];//属性key_4
		att_value_4 = int.Parse(_info[cell++]);//属性value_4
	}

}
