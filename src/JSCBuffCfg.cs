/*
 * Holds one row of 33 columns, read in a fixed order. Init uses int.Parse for most columns,
 * bool.Parse for five flag columns and float.Parse with the invariant culture for the two
 * fractional ones, and keeps the rest as text. Each column's position is fixed by the order of the
 * reads.
 */
using System.Globalization;

public class JSCBuffCfg : JsCfgBase
{
	public int id;
	public float lasttime;
	public int type;
	public bool break_skill;
	public int anti_type;
	public bool anti_repeat;
	public int main_type;
	public bool self_repeat;
	public bool self_replace;
	public int fun1;
	public int para1;
	public int fun2;
	public int para2;
	public int fun3;
	public int para3;
	public int fun4;
	public int para4;
	public int effid;
	public bool permanent;
	public string name;
	public float range;
	public int forcountry;
	public int forelement;
	public int forsex;
	public int atktype;
	public int forBoss;
	public int forenv;
	public int showwordfortype;
	public string effect_text;
	public string path_text;
	public string heaven_awaken;
	public int icon_effect;
	public int buff_layer;

	/// <summary>
	/// A row with fewer than 33 cells throws IndexOutOfRangeException at the first missing read,
	/// and the fields after it keep their default values.
	/// </summary>
	public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		// The invariant culture makes a duration cell such as "2.5" parse as 2.5 even on a device
		// that uses a comma as its decimal separator.
		lasttime = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//buff持续时间
		type = int.Parse(_info[cell++]);//状态类别
		// bool.Parse accepts "True" or "false" in any letter case, but throws FormatException on
		// "1", "0" or an empty cell. The same holds for the other four flag columns.
		break_skill = bool.Parse(_info[cell++]);//是否弹出技能
		anti_type = int.Parse(_info[cell++]);//BUFF包含类型
		anti_repeat = bool.Parse(_info[cell++]);//不可重复添加
		main_type = int.Parse(_info[cell++]);//主BUFF类型
		self_repeat = bool.Parse(_info[cell++]);//自身可重复
		self_replace = bool.Parse(_info[cell++]);//自身可替换
		// The four logic slots come as id/parameter pairs in cells 9 to 16, so fun1 and para1
		// always come from adjacent cells.
		fun1 = int.Parse(_info[cell++]);//逻辑方法1
		para1 = int.Parse(_info[cell++]);//参数1
		fun2 = int.Parse(_info[cell++]);//逻辑方法2
		para2 = int.Parse(_info[cell++]);//参数2
		fun3 = int.Parse(_info[cell++]);//逻辑方法3
		para3 = int.Parse(_info[cell++]);//参数3
		fun4 = int.Parse(_info[cell++]);//逻辑方法4
		para4 = int.Parse(_info[cell++]);//参数4
		effid = int.Parse(_info[cell++]);//BUFF特效ID
		permanent = bool.Parse(_info[cell++]);//是否永久保留
		// The name column sits between two numeric columns; a stray separator inside it would
		// shift every later read by one cell.
		name = _info[cell++];//中文说明
		// The range column is a float, parsed with the invariant culture.
		range = float.Parse(_info[cell++], CultureInfo.InvariantCulture);//作用范围
		forcountry = int.Parse(_info[cell++]);//作用国家
		forelement = int.Parse(_info[cell++]);//作用系别
		forsex = int.Parse(_info[cell++]);//作用性别
		atktype = int.Parse(_info[cell++]);//作用职业
		forBoss = int.Parse(_info[cell++]);//读条BOSS免疫
		forenv = int.Parse(_info[cell++]);//读条苏醒敌人免疫
		showwordfortype = int.Parse(_info[cell++]);//全屏特效
		effect_text = _info[cell++];//BUFF特特效描述
		path_text = _info[cell++];//BUFF引导描述
		heaven_awaken = _info[cell++];//天赋觉醒
		icon_effect = int.Parse(_info[cell++]);//漂浮效果
		// This is the 33rd read and takes cell index 32; any later cells are ignored.
		buff_layer = int.Parse(_info[cell++]);//同buff层数上限
	}

}
