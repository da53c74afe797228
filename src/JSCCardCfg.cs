
/// <summary>
/// Holds one row of nine cells. Only the id, type and pinzhi columns are parsed as integers; the
/// rest are copied as text.
/// </summary>
public class JSCCardCfg : JsCfgBase
{
	public int id;
	public string icon;
	public string name;
	public string des;
	public int type;
	public int pinzhi;
	public string pinzhi_pic;
	public string type_name;
    public string name_nocolor;

    public override void Init(string[] _info)
	{
		int cell = 0;
		id = int.Parse(_info[cell++]);//id
		icon = _info[cell++];//图标
		name = _info[cell++];//卡片
		des = _info[cell++];//卡片描述
		type = int.Parse(_info[cell++]);//类型
		pinzhi = int.Parse(_info[cell++]);//品质
		pinzhi_pic = _info[cell++];//品质贴图
		type_name = _info[cell++];//类型名称
		// This is the ninth read, so a row needs at least nine cells.
		name_nocolor = _info[cell++];//卡片名称无彩色字
	}

}
