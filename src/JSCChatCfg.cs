
/// <summary>
/// Holds one row of 18 integer columns read in a fixed order. Every cell must hold a whole number
/// in int range, or int.Parse throws and the fields after it keep their defaults.
/// </summary>
public class JSCChatCfg : JsCfgBase
{
	public int id;
	public int function_limit;
	public int function_id;
	public int level_limit;
	public int role_level;
	public int vip_level;
	public int speak_if;
	public int speak_free;
	public int free_times;
	public int speak_use;
	public int speak_time;
	public int time_length;
	public int offline_show;
	public int offline_show_type;
	public int offline_show_num;
	public int online_show;
	public int online_show_type;
	public int online_show_num;

	/// <summary>
	/// The three offline columns and the three online columns each sit in a block of three adjacent
	/// cells, at indexes 12 to 14 and 15 to 17.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		function_limit = int.Parse(_info[cell++]);//功能限制条件
		function_id = int.Parse(_info[cell++]);//功能限制类型
		level_limit = int.Parse(_info[cell++]);//角色等级限制
		role_level = int.Parse(_info[cell++]);//等级限制范围
		vip_level = int.Parse(_info[cell++]);//VIP等级限制
		speak_if = int.Parse(_info[cell++]);//是否计数
		speak_free = int.Parse(_info[cell++]);//是否收费
		// free_times and speak_use each take a single integer cell, so a cell holding two values,
		// such as "3,60", throws FormatException.
		free_times = int.Parse(_info[cell++]);//免费次数及冷却时间
		speak_use = int.Parse(_info[cell++]);//发言消耗道具和数量
		speak_time = int.Parse(_info[cell++]);//发言CD时间
		time_length = int.Parse(_info[cell++]);//持续时常
		offline_show = int.Parse(_info[cell++]);//下线保留设置
		offline_show_type = int.Parse(_info[cell++]);//下线保留设置
		offline_show_num = int.Parse(_info[cell++]);//下线保留设置
		online_show = int.Parse(_info[cell++]);//上线保留设置
		online_show_type = int.Parse(_info[cell++]);//上线保留设置
		online_show_num = int.Parse(_info[cell++]);//上线保留设置
	}

}
